#!/usr/bin/env bash
# Stand-in for a paper printer: a CUPS queue PDF of printer-driver-cups-pdf, made the
# default, writing every job as a PDF into one folder. Run as root, as often as wanted; starts cupsd
# when no scheduler answers (no systemd needed) and prints the output folder.
#   OUT=$(sudo stubs/cups-pdf-up.sh)      needs: apt-get install cups printer-driver-cups-pdf
# Environment: PDF_OUT (default /var/spool/cups-pdf/ej; under /var/spool/cups-pdf because a
# systemd cupsd may have a private /tmp and AppArmor lets cups-pdf write there).
# Mono reads the printer list once per process: run this before starting the program.
set -u
OUT=${PDF_OUT:-/var/spool/cups-pdf/ej}
PPD=/usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
CONF=/etc/cups/cups-pdf.conf

if ! lpstat -r 2>/dev/null | grep -q 'is running'; then
    /usr/sbin/cupsd || exit 1
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.1; done
    lpstat -r | grep -q 'is running' || { echo "cupsd did not start" >&2; exit 1; }
fi

mkdir -p "$OUT" && chmod 1777 "$OUT"
# cups-pdf reads its configuration on each job, so no restart is needed.
sed -i -E "s|^#?[[:space:]]*Out[[:space:]].*|Out $OUT|" "$CONF"
grep -q "^Out $OUT\$" "$CONF" || echo "Out $OUT" >>"$CONF"

if ! lpstat -v PDF 2>/dev/null | grep -q 'cups-pdf:/'; then
    lpadmin -p PDF -E -v cups-pdf:/ -P "$PPD" 2> >(grep -v 'deprecated' >&2) || exit 1
fi
cupsenable PDF && cupsaccept PDF && lpadmin -d PDF || exit 1
echo "$OUT"
