#!/bin/bash
# Builds and starts the price guide here, with the stand-ins of stubs/servidores.sh for the online
# database and the mail server; they stop when the program ends. Without a display it runs under Xvfb.
cd "$(dirname "$0")"
salida=src/Norrelin/GuiadePrecios/bin/Debug/net48
dotnet build src/Norrelin/GuiadePrecios -v q -nologo || exit 1
sed -i 's/host="smtp.gmail.com" port="587"/host="localhost" port="2525"/' $salida/GuiadePrecios.exe.config
bash stubs/servidores.sh start &&
    MONO_EVENTLOG_TYPE=local:$PWD/.servidores/eventos $([ -z "$DISPLAY" ] && echo xvfb-run -a) mono $salida/GuiadePrecios.exe
bash stubs/servidores.sh stop
