#!/usr/bin/env bash
# Starts the program on this machine with the stand-ins it needs: the serving units' simulator on a
# socat pty pair (with the modem-line library preloaded), the SMTP server, the Metropol QR sale
# service and the vending service stand-ins. The settings that name those servers are pointed at
# 127.0.0.1 in the built program's config.
# Without a DISPLAY it runs itself under xvfb-run. Everything it started ends with the program.
set -euo pipefail
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x800x24" "$0" "$@"; fi
ROOT=$(cd "$(dirname "$0")/.." && pwd)
B=$ROOT/src/bin/Debug/net48
RUN=${TOST_RUN:-/tmp/tost}
mkdir -p "$RUN/mails"

dotnet build "$ROOT/src/TostOtomatv1.csproj" -v q -nologo
dotnet build "$ROOT/stubs/vending/VendingService.csproj" -v q -nologo
gcc -shared -fPIC -O2 -o "$B/libmodemlines.so" "$ROOT/stubs/serial/modemlines.c" -ldl

python3 - "$B/TostOtomatv1.exe.config" "$RUN" <<'PY'
import re, sys
path, run = sys.argv[1], sys.argv[2]
values = {"MailDir": run + "/mails", "ServiceUrl": "http://127.0.0.1:5081/api/Rofoods",
          "QrSalePos_Url": "http://127.0.0.1:8731/QrSalePos", "QrSalePosInquiry_Url": "http://127.0.0.1:8731/QrSalePosInquiry"}
s = open(path).read()
s = re.sub(r'\s*<sectionGroup name="applicationSettings".*?</sectionGroup>|\s*<applicationSettings>.*?</applicationSettings>', "", s, flags=re.S)
typ = ', System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"'
s = s.replace("</configSections>", '  <sectionGroup name="applicationSettings" type="System.Configuration.ApplicationSettingsGroup' + typ + '>\n'
              '      <section name="TostOtomatv1.Properties.Settings" type="System.Configuration.ClientSettingsSection' + typ + ' requirePermission="false" />\n'
              '    </sectionGroup>\n  </configSections>', 1)
settings = "".join('      <setting name="%s" serializeAs="String"><value>%s</value></setting>\n' % kv for kv in values.items())
s = s.replace("</configuration>", "  <applicationSettings>\n    <TostOtomatv1.Properties.Settings>\n" + settings +
              "    </TostOtomatv1.Properties.Settings>\n  </applicationSettings>\n</configuration>")
open(path, "w").write(s)
PY

[ -f "$B/tostdb.db" ] || sqlite3 "$B/tostdb.db" < "$B/Data/tostdb.sql"
sqlite3 "$B/tostdb.db" ".parameter set :port '$RUN/units'" "UPDATE Settings SET UnitsPort = :port"
[ -f "$B/tubes.txt" ] || printf '1 20\n0.5 20\n' > "$B/tubes.txt"

trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
rm -f "$RUN/units" "$RUN/units-sim"
socat pty,raw,echo=0,link="$RUN/units" pty,raw,echo=0,link="$RUN/units-sim" &
while [ ! -e "$RUN/units-sim" ]; do sleep 0.1; done
python3 "$ROOT/stubs/unitsim/unitsim.py" "$RUN/units-sim" 1:10,10 2:10,10 3:10,10 4:10,10 5:20 6:20 7:20 8:20 > "$RUN/unitsim.log" 2>&1 &
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 > "$RUN/smtp.log" 2>&1 &
python3 "$ROOT/stubs/metropol/metropol_stub.py" --port 8731 > "$RUN/metropol.log" 2>&1 &
mono "$ROOT/stubs/vending/bin/Debug/net48/VendingService.exe" 5081 > "$RUN/vending.log" 2>&1 &

cd "$B"
MONO_IOMAP=all LD_PRELOAD="$B/libmodemlines.so" FONTCONFIG_FILE="$ROOT/stubs/fonts/fonts.conf" dbus-run-session -- mono TostOtomatv1.exe
