#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono (inside Xvfb, for the forms), with the
# stand-ins the tests talk to. Ends with one line "N passed, N failed"; fails when a test fails
# or nothing ran.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build EPR.sln -v q -nologo || exit 1
dotnet build tests/Tests.csproj -v q -nologo || exit 1
cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* tests/bin/

# The SMTP stand-in keeps every mail it gets in tests/bin/mailbox (a Maildir).
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox tests/bin/mailbox &
smtp=$!
# The SQL Server stand-in (the login SqlStoreTests uses) keeps its databases in tests/bin/sql-data.
rm -rf tests/bin/sql-data && mkdir -p tests/bin/sql-data
mono bin/SqlServerStandIn.exe 14330 epr epr-test tests/bin/sql-data &
sql=$!
trap 'kill $smtp $sql 2>/dev/null' EXIT
sleep 1

(cd tests/bin && xvfb-run -a -s "-screen 0 1280x900x24" mono xunit.console.exe EPR.Tests.dll -noshadow -noappdomain) 2>&1 | tee tests/bin/xunit.log
summary=$(grep -E "Total: [0-9]+" tests/bin/xunit.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} ))
passed=$(( total - failed - ${skipped:-0} ))
echo "$passed passed, $failed failed"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
