#!/usr/bin/env bash
# Builds, starts the stand-in servers (stubs/) and runs the program under Mono.
# The attendance server stand-in runs in the foreground: type packets into it; end it with Ctrl+D.
set -e
cd "$(dirname "$0")"
dotnet build SylaBex.sln -nologo -v q
OUT=SylaBexAttendanceClassAccess/bin/Debug/net48
# Mono names a process after the runtime binary; a copy named after the program lets its
# one-instance check find a running copy.
cp "$(command -v mono)" "$OUT/SylaBexAttendanceClassAccess"
export PATH="$PWD/stubs:$PATH"
listening() { (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

listening 8733 || { mono stubs/NkService/bin/Debug/net48/NkService.exe 8733 & NK=$!; sleep 1; }
(cd "$OUT" && ./SylaBexAttendanceClassAccess SylaBexAttendanceClassAccess.exe) & APP=$!
if listening 65530; then
    wait $APP
else
    mono stubs/AttendanceServer/bin/Debug/net48/AttendanceServer.exe 65530 || true
fi
kill $APP ${NK:-} 2>/dev/null || true
