@echo off
rem Configuration of the administration client: Test
rem The starter's configuration dialog rewrites the settings below.
set "STP_InstallPath=C:\Program Files\Admin"
set "STP_CorbaDir=C:\Program Files\Admin\corba"
set "STP_DataRoot=C:\ProgramData\Admin"
set "STP_Version=5.2"
set "STP_APIVersion=5"
set "STP_JavaHome=java"
set "STP_JavaVersion=1.8"
set "STP_JVMOptions=-Xrs"
set "STP_Context=Test"
set "STP_DomainName=test_domain"
set "STP_MaxHeap=512m"
set "STP_MinHeap=128m"
set "STP_StackSize=1m"
set "STP_AdditionalArguments="
set "STP_AdditionalPath=C:\Program Files\Admin\lib"
set "STP_ConfigDomainsDir=C:\ProgramData\Admin\domains"

rem Derived values, used by AdminClient.bat.
set PATH=%STP_JavaHome%\bin;%STP_AdditionalPath%;%PATH%
