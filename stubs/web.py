#!/usr/bin/env python3
# Stand-in for the web that the program reaches: an HTTP proxy on 127.0.0.1 that answers for
# www.microsoft.com (the online check), the Adsense login and report pages, and the earnings
# board, routing each absolute request URL by its host. Any other host gets 404.
# Usage: web.py PORT ACCOUNT PASSWORD EARNINGS_FILE BOARD_LOG
import base64, secrets, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT, ACCOUNT, PASSWORD, EARNINGS, BOARD_LOG = sys.argv[1:6]
LOGIN = "http://www.google.com/adsense/login"
REPORT = "http://www.google.com/adsense/report"
SESSION = secrets.token_hex(8)
LOGIN_PAGE = ('<html><body>%s<form method="post" action="' + LOGIN + '">'
              '<input name="Email"><input name="Passwd" type="password"><input type="submit"></form></body></html>')


class Handler(BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    def answer(self, code, body="", headers=()):
        self.send_response(code)
        for name, value in headers:
            self.send_header(name, value)
        data = body.encode()
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def form(self):
        length = int(self.headers.get("Content-Length", 0))
        return {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode()).items()}

    def do_GET(self):
        url = urlsplit(self.path)
        if url.netloc == "www.microsoft.com":
            self.answer(200, "<html><body>Microsoft</body></html>")
        elif self.path == LOGIN:
            self.answer(200, LOGIN_PAGE % "")
        elif self.path == REPORT:
            if "session=" + SESSION in self.headers.get("Cookie", ""):
                with open(EARNINGS) as f:
                    self.answer(200, "<html><body>Today's earnings: $%s</body></html>" % f.read().strip())
            else:
                self.answer(302, headers=[("Location", LOGIN)])
        else:
            self.answer(404, "Not found")

    def do_POST(self):
        url = urlsplit(self.path)
        fields = self.form()
        if self.path == LOGIN:
            if fields.get("Email") == ACCOUNT and fields.get("Passwd") == PASSWORD:
                self.answer(302, headers=[("Set-Cookie", "session=%s; Path=/adsense" % SESSION), ("Location", REPORT)])
            else:
                self.answer(200, LOGIN_PAGE % "<p>The username or password you entered is incorrect.</p>")
        elif url.netloc == "www.earnings-board.example" and url.path == "/AdsenseUpdate.aspx":
            values = [base64.b64decode(fields.get(k, "")).decode() for k in ("email", "link", "text", "amount")]
            with open(BOARD_LOG, "a") as f:
                f.write("\t".join(values) + "\n")
            self.answer(200, "OK")
        else:
            self.answer(404, "Not found")


ThreadingHTTPServer(("127.0.0.1", int(PORT)), Handler).serve_forever()
