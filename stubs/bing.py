"""Stand-in for Bing's image archive service, for runs without internet: on 127.0.0.1 (port as
argument) it answers HPImageArchive.aspx from the placeholder JPEGs in this folder and serves them."""
import glob, json, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
PREFIX = "/az/hprichbg/rb/"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlparse(self.path)
        names = sorted((os.path.basename(p) for p in glob.glob(HERE + "/*.jpg")), reverse=True)
        name = u.path[len(PREFIX):]
        if u.path == "/HPImageArchive.aspx":
            q = parse_qs(u.query)
            i, n = int(q.get("idx", ["0"])[0]), int(q.get("n", ["1"])[0])
            body = json.dumps({"images": [{"url": PREFIX + x} for x in names[i:i + n]], "tooltips": {}}).encode()
            kind = "application/json; charset=utf-8"
        elif u.path.startswith(PREFIX) and name in names:
            body = open(os.path.join(HERE, name), "rb").read()
            kind = "image/jpeg"
        else:
            return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
