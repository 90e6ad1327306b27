#!/bin/sh
# 构建两部分与测试，并在 Mono 下运行全部测试（没有显示器时用 Xvfb）
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Privetor.Tests/Privetor.Tests.csproj -c Release -nologo -v quiet
cd tests/Privetor.Tests/bin/Release/net48
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
	exec mono xunit.console.exe Privetor.Tests.dll -noappdomain -parallel none "$@"
fi
exec xvfb-run -a -s "-screen 0 1280x900x24" mono xunit.console.exe Privetor.Tests.dll -noappdomain -parallel none "$@"
