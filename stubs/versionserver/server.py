#!/usr/bin/env python3
"""Stand-in for the maker's web server that answers the program's check for a new version.

A small static HTTP server on 127.0.0.1 that serves the files of this folder (auto/versions-06.xml,
auto/log-09-<en|pl>.xml). The program reaches it through the standard proxy variable
(http_proxy=http://127.0.0.1:PORT), so it also takes absolute-form request lines
("GET http://www.product.example/auto/versions-06.xml HTTP/1.1") and serves them by their path.

    python3 stubs/versionserver/server.py [PORT]      (default 8431)
"""
import functools, http.server, os, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
	def translate_path(self, path):
		return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == "__main__":
	port = int(sys.argv[1]) if len(sys.argv) > 1 else 8431
	handler = functools.partial(Handler, directory=os.path.dirname(os.path.abspath(__file__)))
	http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
