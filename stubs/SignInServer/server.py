# Stand-in for the account (sign-in) server that UcSysAPI calls over HTTP: it refuses every
# request. Setup/CommunicationServer.xml points the program at it on this machine.
import base64, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

REFUSAL = {"code": "1101", "message": "登录服务为替身，拒绝登录", "tokenID": "", "loginTime": ""}


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        body = base64.b64encode(json.dumps(REFUSAL, ensure_ascii=False, separators=(",", ":")).encode("utf-8"))
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_POST = do_GET


HTTPServer(("localhost", int(sys.argv[1]) if len(sys.argv) > 1 else 18080), Refuse).serve_forever()
