#!/usr/bin/env bash
# Stand-in for a printer: starts CUPS (Debian's cups) and makes a cups-pdf queue, named PDF, the
# default printer. Printed pages arrive as PDF files in ~/PDF. Mono needs a printer even for a
# print preview.
set -euo pipefail
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  /usr/sbin/cupsd
  for _ in $(seq 1 50); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    sleep 0.2
  done
fi
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
