# Stand-in for the check-IP service (http://checkip.dyndns.org/): answers any GET with the service's page, naming the caller's address.
# Usage: python3 stubs/checkip.py PORT   (the program reaches it through http_proxy=http://127.0.0.1:PORT)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class CheckIP(BaseHTTPRequestHandler):
    def do_GET(self):
        page = ("<html><head><title>Current IP Check</title></head><body>Current IP Address: %s</body></html>"
                % self.client_address[0]).encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)


HTTPServer(("127.0.0.1", int(sys.argv[1])), CheckIP).serve_forever()
