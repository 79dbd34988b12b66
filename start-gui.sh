#!/usr/bin/env bash
# Starts the GUI from bin/ with its stand-ins: the SQL Server stand-in on 127.0.0.1,14330
# (user epr, password from EPR_SQL_PASSWORD, default "secret"; databases in ~/epr-sql) and the
# SMTP stand-in on 127.0.0.1:2525 (mails kept in bin/mailbox). Both stop when the GUI closes.
# stubs/explorer goes on PATH: the report view's "Open folder" starts explorer.exe.
# Build first: dotnet build EPR.sln
cd "$(dirname "$0")/bin" || exit 1
export PATH="$PWD/../stubs/explorer:$PATH"
export MONO_IOMAP=all
mkdir -p ~/epr-sql
mono SqlServerStandIn.exe 14330 epr "${EPR_SQL_PASSWORD:-secret}" ~/epr-sql &
sql=$!
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox mailbox &
smtp=$!
trap 'kill $sql $smtp 2>/dev/null' EXIT
mono EPR.exe
