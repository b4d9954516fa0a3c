#!/usr/bin/env python3
"""Stand-in for the vendor web site http://www.nornefen.example, which cannot be reached here.

The editor reaches it through http_proxy (start.sh points that at this server on 127.0.0.1).
It answers only requests for the vendor's host and never forwards anything:
  /query4version.aspx  the latest version number (first argument, default 1.5)
  /query4payment.aspx  always "no": a stand-in for a licence server refuses every payment query
Usage: vendor_site.py [latest_version] [port]
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

HOST = "www.nornefen.example"
LATEST = sys.argv[1] if len(sys.argv) > 1 else "1.5"
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 18631
ANSWERS = {"/query4version.aspx": LATEST, "/query4payment.aspx": "no"}


class VendorSite(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0].lower()
        body = ANSWERS.get(url.path) if host == HOST else None
        self.send_response(404 if body is None else 200)
        data = (body or "").encode()
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), VendorSite).serve_forever()
