#!/usr/bin/env python3
# Stand-in for the licence registration server: answers every connection with a refusal and issues no key.
import socketserver
import sys

# cClient.StartClient returns this line; it lacks "Client connect", so Form2 reports the registration as failed
REFUSAL = b"Registration refused: this server issues no licence\n"


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.sendall(REFUSAL)
        print("refused %s:%d" % self.client_address, flush=True)


if __name__ == "__main__":
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Handler) as server:
        server.serve_forever()
