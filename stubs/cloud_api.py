#!/usr/bin/env python3
"""Stand-in for the cloud API that the domain connector polls, and for Sentry's ingest.

Usage: cloud_api.py [port] [token]   (port 8085 by default; listens on 127.0.0.1)

  GET  /ad-connector/messages?tenant_id=T&domain=D  the queued messages for T and D, then empties
                                                    them (200 with a JSON array), or 204
  POST /ad-connector/messages/<id>/handled          records the handled report
  POST /stub/messages                               queues one JSON message or an array of them
  GET  /stub/handled                                the handled reports so far
  POST /api/<project>/envelope/                     records a Sentry envelope, gzip or not
  GET  /stub/sentry                                 the recorded envelopes, as text

The /ad-connector calls want "Authorization: Bearer <token>" (401 otherwise). Requests in the
absolute form that a proxy receives (GET http://host/path) are taken as well.
"""
import gzip
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

TOKEN = sys.argv[2] if len(sys.argv) > 2 else ""
lock = threading.Lock()
queue, handled, envelopes = [], [], []


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body=None):
        data = b"" if body is None else json.dumps(body).encode()
        self.send_response(status)
        if data:
            self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.headers.get("Content-Encoding") == "gzip":
            data = gzip.decompress(data)
        return data

    def target(self):
        url = urlsplit(self.path)  # origin form or a proxy's absolute form
        return url.path, parse_qs(url.query)

    def authorized(self):
        if self.headers.get("Authorization") == "Bearer " + TOKEN:
            return True
        self.reply(401, {"error": "unauthorized"})
        return False

    def do_GET(self):
        path, query = self.target()
        if path == "/ad-connector/messages":
            if not self.authorized():
                return
            tenant = query.get("tenant_id", [""])[0]
            domain = query.get("domain", [""])[0]
            with lock:
                taken = [m for m in queue if m.get("tenant_id", tenant) == tenant and m.get("domain") == domain]
                queue[:] = [m for m in queue if m not in taken]
            if taken:
                self.reply(200, taken)
            else:
                self.reply(204)
        elif path == "/stub/handled":
            with lock:
                self.reply(200, handled)
        elif path == "/stub/sentry":
            with lock:
                self.reply(200, envelopes)
        else:
            self.reply(404, {"error": "not found"})

    def do_POST(self):
        path, _ = self.target()
        parts = path.strip("/").split("/")
        if len(parts) == 4 and parts[:2] == ["ad-connector", "messages"] and parts[3] == "handled":
            if not self.authorized():
                return
            report = json.loads(self.body())
            with lock:
                handled.append({"id": parts[2], "report": report})
            self.reply(200, {"status": "handled"})
        elif path == "/stub/messages":
            sent = json.loads(self.body())
            with lock:
                queue.extend(sent if isinstance(sent, list) else [sent])
            self.reply(200, {"queued": len(queue)})
        elif len(parts) == 3 and parts[0] == "api" and parts[2] == "envelope":
            text = self.body().decode("utf-8", "replace")
            with lock:
                envelopes.append(text)
            self.reply(200, {})
        else:
            self.reply(404, {"error": "not found"})

    def log_message(self, fmt, *args):
        sys.stderr.write("cloud_api: " + fmt % args + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8085
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
