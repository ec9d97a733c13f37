#!/bin/sh
# Stand-in for the admin client's batch script: prints the command line it got, one argument a line.
printf "%s\n" "AdminClient.bat"
for arg in "$@"; do
    printf "%s\n" "$arg"
done
