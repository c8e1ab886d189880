#!/usr/bin/env python3
"""Stand-in for FendaTor's licence server (the real one can't be had here).

It listens on 127.0.0.1 and answers every activation request with a refusal, in the JSON form
that ActivationClient reads ({"status","code","message"}); it never issues a licence.
Usage: licence_server.py [--port N]   (port 0 picks a free one; the chosen port is printed first)
"""
import argparse, json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        self.rfile.read(length)
        body = json.dumps({
            "status": "error",
            "code": "ACTIVATION_REFUSED",
            "message": "Activation refused: this licence server stand-in issues no licences.",
        }).encode()
        self.send_response(403)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("licence stand-in: " + fmt % args + "\n")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8711)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
