#!/usr/bin/env python3
"""Stand-in for the web hosts the program downloads from (numbers files, CombosAll-Amer.zip,
version files). The program reaches it as its web proxy (http_proxy=http://127.0.0.1:PORT):
GET http://HOST/PATH answers with the file FOLDER/HOST/PATH, 404 when there is none.

Usage: web_server.py FOLDER [PORT]   (PORT 0 or none: a free port; the port is printed first)
"""
import http.server
import os
import sys
import urllib.parse

folder = os.path.abspath(sys.argv[1])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        path = os.path.normpath(os.path.join(folder, host, urllib.parse.unquote(url.path).lstrip("/")))
        if not path.startswith(folder + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
