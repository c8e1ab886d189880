#!/usr/bin/env python3
"""Stand-in for FendaTor's news server (the real one can't be had here).

It listens on 127.0.0.1 and answers GET requests with the messages of the JSON file it is given,
in the form NewsService reads: {"messages":[{"title","body","bullets","severity"}]}. The file may
hold that object or just the list of messages; it is read again on every request.
Usage: news_server.py FILE [--port N]   (port 0 picks a free one; the chosen port is printed first)
"""
import argparse, json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


def make_handler(path):
    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            with open(path, encoding="utf-8") as f:
                data = json.load(f)
            messages = data["messages"] if isinstance(data, dict) else data
            body = json.dumps({"messages": messages}).encode()
            self.send_response(200)
            self.send_header("Content-Type", "application/json")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def log_message(self, fmt, *args):
            sys.stderr.write("news stand-in: " + fmt % args + "\n")

    return Handler


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("file")
    parser.add_argument("--port", type=int, default=8712)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler(args.file))
    print(server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
