#!/bin/bash
# Builds and runs all the tests, with the local stand-ins of stubs/servidores.sh started before
# and stopped after them.
cd "$(dirname "$0")"
bash stubs/servidores.sh start &&
    MONO_EVENTLOG_TYPE=local:$PWD/.servidores/eventos xvfb-run -a dotnet test tests/GuiadePrecios.Tests
resultado=$?
bash stubs/servidores.sh stop
exit $resultado
