# Plain stand-in for the leaderboard server: each name's last score, highest first.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl

scores = {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = dict(parse_qsl(self.rfile.read(int(self.headers['Content-Length'])).decode(), True))
        scores[form['name']] = form['score']
        ranked = sorted(scores, key=lambda name: -float(scores[name]))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps({'list': [{'name': n, 'score': scores[n]} for n in ranked]}).encode())


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
