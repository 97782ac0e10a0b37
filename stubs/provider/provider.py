"""Stand-in for the LORRIRIX provider's web API (its servers can't be had here), used as the
program's http_proxy, so the program's own URLs reach it unchanged.

get_balance is billing: for a number and password in stubs/accounts.txt it answers unpaid,
0.00, expired, with the account's expiry and name; for a wrong number or password, an html page.
It also serves the latest version for Check for updates, read from latest_version.txt beside it.
Usage: python3 provider.py [port]   (listens on 127.0.0.1)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))


def accounts():
    with open(os.path.join(HERE, "..", "accounts.txt"), encoding="utf-8") as f:
        for line in f:
            fields = [field.strip() for field in line.split(",")]
            if len(fields) >= 4:
                yield fields


class Provider(BaseHTTPRequestHandler):
    def answer(self, status, body, kind="text/plain"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(self.rfile.read(length).decode("ascii"))
        if url.path != "/ios_gs/get_balance":
            return self.answer(404, "<html><body>Not found</body></html>", "text/html")
        number = form.get("username", [""])[0]
        password = form.get("password", [""])[0]
        for account_number, account_password, name, expiry in accounts():
            if number == account_number and password == account_password:
                # balance # expired (1) # expiry # name: always unpaid here
                return self.answer(200, "0.00#1#%s#%s" % (expiry, name))
        self.answer(200, "<html><body>Wrong number or password</body></html>", "text/html")

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/updates/latest":
            return self.answer(404, "<html><body>Not found</body></html>", "text/html")
        with open(os.path.join(HERE, "latest_version.txt"), encoding="utf-8") as f:
            self.answer(200, f.read().strip())

    def log_message(self, format, *args):
        sys.stderr.write("provider: " + (format % args) + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Provider).serve_forever()
