#!/usr/bin/env bash
# Starts LabelPrint under Mono: installs what it lacks (as root, from Debian's packages), builds it,
# prepares the stand-ins (printers, BarTender, the marking system's servers, CryptoPro) and runs the
# program, under Xvfb where there is no display.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)

packages="mono-complete xvfb xauth cups cups-client openssl"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    if [ "$(id -u)" != 0 ]; then
        echo "Missing packages:$missing (run as root to install them)" >&2
        exit 1
    fi
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

dotnet build "$root/LabelPrint.slnx" -nologo -v q

export MONO_IOMAP=all
export LABELPRINT_SPOOL="${LABELPRINT_SPOOL:-/tmp/labelprint-spool}"
mkdir -p "$LABELPRINT_SPOOL"

# The printers: two raw CUPS queues; direct printing accepts only the one whose description is a
# thermal printer's driver. Jobs never reach CUPS: they go to the spooler stand-in's files.
if [ "$(id -u)" = 0 ]; then
    lpstat -r 2>/dev/null | grep -q "is running" || cupsd
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
    lpstat -p HPRT_HT330 >/dev/null 2>&1 || lpadmin -p HPRT_HT330 -E -v socket://localhost:9100 -D "HPRT HT330" 2>/dev/null
    lpstat -p Office_Laser >/dev/null 2>&1 || lpadmin -p Office_Laser -E -v socket://localhost:9101 -D "Generic PCL Laser" 2>/dev/null

    # The BarTender stand-in is registered as installed, as its installer would: an uninstall entry
    # in the registry that Mono keeps.
    csharp -e 'var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\BarTender 2019"); key.SetValue("DisplayName", "BarTender 2019"); key.SetValue("DisplayVersion", "11.1.140669"); key.Close();'
fi

# The marking system's servers: their stand-in on 127.0.0.1, which stubs/MarkingServer/settings.json
# points the program at ("Открыть из файла" in the СУЗ settings).
port=18080
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    nohup mono "$root/stubs/MarkingServer/bin/Debug/net48/MarkingServer.exe" "$port" > /tmp/marking-server.log 2>&1 &
fi

# CryptoPro's csptest: its stand-in where CryptoPro installs it, and a test certificate with its key,
# made now, in the user's store.
if [ "$(id -u)" = 0 ]; then
    case "$(dpkg --print-architecture)" in arm64) cryptopro=/opt/cprocsp/bin/aarch64 ;; *) cryptopro=/opt/cprocsp/bin/amd64 ;; esac
    mkdir -p "$cryptopro"
    cp "$root/stubs/csptest/bin/Debug/net48/csptest.exe" "$cryptopro/"
fi
if ! certmgr -list -c My 2>/dev/null | grep "LabelPrint test" >/dev/null; then
    certificate=$(mktemp -d)
    # Mono's store pairs no key with a certificate whose private key holds a number shorter than its full length
    until openssl pkey -in "$certificate/key.pem" -traditional 2>/dev/null | openssl asn1parse 2>/dev/null | awk -F: '
        /INTEGER/ { n++; if (n == 4 && length($NF) != 512 || n > 4 && length($NF) != 256) short = 1 }
        END { exit short || n != 9 }'; do
        openssl req -x509 -newkey rsa:2048 -nodes -days 365 -utf8 -subj "/CN=LabelPrint test/O=Test" \
            -keyout "$certificate/key.pem" -out "$certificate/cert.pem" 2>/dev/null
    done
    openssl x509 -in "$certificate/cert.pem" -outform DER -out "$certificate/cert.cer"
    openssl pkcs12 -export -in "$certificate/cert.pem" -inkey "$certificate/key.pem" -out "$certificate/cert.pfx" \
        -passout pass:test -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
    certmgr -add -c My "$certificate/cert.cer" >/dev/null
    certmgr -importKey -c -p test My "$certificate/cert.pfx" >/dev/null
    rm -rf "$certificate"
fi

cd "$root/src/bin/Debug/net48"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono LabelPrint.exe
fi
exec mono LabelPrint.exe
