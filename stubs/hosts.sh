#!/bin/bash
# Starts this machine's stand-ins on loopback: stubs/web.py as the web (through http_proxy),
# aiosmtpd as the mail server (its log is $STUB_DIR/mail.log) and stubs/asound.conf as the sound
# card; runs the command given, stops the stand-ins and exits with the command's code.
# The Adsense account is $ADSENSE_ACCOUNT / $ADSENSE_PASSWORD; the earnings are read from
# $STUB_DIR/earnings, and the earnings board's posts go to $STUB_DIR/board.log.
stubs=$(cd "$(dirname "$0")" && pwd)
export STUB_DIR=${STUB_DIR:-/tmp/adsense-alert}
export ADSENSE_ACCOUNT=${ADSENSE_ACCOUNT:-user@example.com} ADSENSE_PASSWORD=${ADSENSE_PASSWORD:-secret}
mkdir -p "$STUB_DIR"
[ -f "$STUB_DIR/earnings" ] || echo 12.34 > "$STUB_DIR/earnings"
: > "$STUB_DIR/board.log"
python3 "$stubs/web.py" 8118 "$ADSENSE_ACCOUNT" "$ADSENSE_PASSWORD" "$STUB_DIR/earnings" "$STUB_DIR/board.log" &
web=$!
PYTHONUNBUFFERED=1 /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 > "$STUB_DIR/mail.log" 2>&1 &
smtp=$!
export http_proxy=http://127.0.0.1:8118 no_proxy=localhost,127.0.0.1 ALSA_CONFIG_PATH="$stubs/asound.conf"
sleep 1
"$@"
rc=$?
kill $web $smtp
exit $rc
