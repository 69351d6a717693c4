# Stand-in for the account (sign-in) server that UcSysAPI calls over HTTP: it refuses every
# request. Setup/CommunicationServer.xml points the program at it on this machine. The enterprise
# cloud-data service on the same server (EnterpriseDataAPI: /dbapi/..., /publicdatainterface/...)
# refuses too, with the status 403 and its ResultMessage.
import base64, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

REFUSAL = {"code": "1101", "message": "登录服务为替身，拒绝登录", "tokenID": "", "loginTime": ""}
ENTERPRISE_REFUSAL = {"ErrId": 1101, "Message": "企业数据服务为替身，拒绝请求"}


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        if "/dbapi/" in self.path or "/publicdatainterface/" in self.path:
            status, body = 403, json.dumps(ENTERPRISE_REFUSAL, ensure_ascii=False).encode("utf-8")
        else:
            status, body = 200, base64.b64encode(json.dumps(REFUSAL, ensure_ascii=False, separators=(",", ":")).encode("utf-8"))
        self.send_response(status)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.do_GET()


HTTPServer(("localhost", int(sys.argv[1]) if len(sys.argv) > 1 else 18080), Refuse).serve_forever()
