#!/usr/bin/env python3
# Stand-in for the vendor's download server. It answers a GET for the setup file
# (.../downloads/TelReTrans/TRT-Setup.exe) with 200 and the Last-Modified date it is given,
# a date (YYYY-MM-DD) or the path of a file whose date is taken; anything else gets 404.
# The program reaches it through http_proxy=http://127.0.0.1:<port>/.
#   server.py <port> <date or file>
import email.utils
import os
import sys
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, HTTPServer

port, quelle = int(sys.argv[1]), sys.argv[2]
if os.path.exists(quelle):
    zeit = datetime.fromtimestamp(os.path.getmtime(quelle), timezone.utc)
else:
    zeit = datetime.strptime(quelle, "%Y-%m-%d").replace(hour=12, tzinfo=timezone.utc)


class Antwort(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path.endswith("/downloads/TelReTrans/TRT-Setup.exe"):
            self.send_response(200)
            self.send_header("Last-Modified", email.utils.format_datetime(zeit, usegmt=True))
            self.send_header("Content-Length", "0")
        else:
            self.send_response(404)
            self.send_header("Content-Length", "0")
        self.end_headers()


HTTPServer(("127.0.0.1", port), Antwort).serve_forever()
