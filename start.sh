#!/usr/bin/env bash
# Builds and starts FendaTor with the stand-ins of stubs/: the licence server (always refuses), the
# news server (serves stubs/news.json) and notepad.exe (prints a written G-code file's name and first
# lines). Without a display it runs under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
python3 stubs/licence_server.py --port 8711 >/dev/null & licence=$!
python3 stubs/news_server.py stubs/news.json --port 8712 >/dev/null & news=$!
trap 'kill $licence $news 2>/dev/null' EXIT
export FENDATOR_LICENSE_URL=http://127.0.0.1:8711/api/v2/activate
export FENDATOR_NEWS_URL=http://127.0.0.1:8712/api/news
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/FendaTor.exe; else xvfb-run -a mono src/bin/Debug/net48/FendaTor.exe; fi
