#!/usr/bin/env python3
# A stand-in for the promo web host, not the host itself: serves this folder with http.server on a
# free loopback port while it runs the command it is given, with http_proxy pointing that command here.
import functools, http.server, os, subprocess, sys, threading, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    # A request through a proxy names the whole URL: serve its path from this folder.
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


folder = os.path.dirname(os.path.abspath(__file__))
server = http.server.ThreadingHTTPServer(("127.0.0.1", 0), functools.partial(Handler, directory=folder))
threading.Thread(target=server.serve_forever, daemon=True).start()
sys.exit(subprocess.call(sys.argv[1:], env=dict(os.environ, http_proxy=f"http://127.0.0.1:{server.server_port}")))
