#!/bin/sh
# Replacement of the fbcopy wrapper that NewDatabaseCreator.CopyDataBetweenDatabases starts:
#   fbcopy.bat FBCOPY_EXE FROM_DB TO_DB DEF_FILE
# It runs the replacement fbcopy.exe (stubs/FbCopy) with the same arguments under Mono.
exec mono "$1" "$2" "$3" "$4"
