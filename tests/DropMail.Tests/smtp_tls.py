# SMTP server for the tests and for a hand run: offers STARTTLS and AUTH PLAIN, takes every mail and prints it
# between marker lines, with the credentials it was given, each with whether it came over TLS.
# Usage: python3 -u smtp_tls.py PORT CERTFILE   (CERTFILE and CERTFILE.key are made with openssl when missing)
import base64, os, socketserver, ssl, subprocess, sys

cert = sys.argv[2]
if not os.path.exists(cert):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365", "-subj", "/CN=127.0.0.1",
                    "-addext", "subjectAltName=IP:127.0.0.1", "-keyout", cert + ".key", "-out", cert],
                   check=True, capture_output=True)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, cert + ".key")
context.minimum_version = ssl.TLSVersion.TLSv1  # Mono's SmtpClient offers TLS 1.0 only
context.set_ciphers("DEFAULT:@SECLEVEL=0")


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write(text.encode("ascii") + b"\r\n")
        self.wfile.flush()

    def handle(self):
        tls = False
        self.reply("220 localhost")
        while line := self.rfile.readline():
            words = line.decode("ascii").split()
            verb = words[0].upper() if words else ""
            if verb == "EHLO":
                self.reply("250-localhost\r\n250-AUTH PLAIN\r\n250 STARTTLS")
            elif verb == "STARTTLS":
                self.reply("220 ready")
                self.connection = context.wrap_socket(self.connection, server_side=True)
                self.rfile, self.wfile = self.connection.makefile("rb"), self.connection.makefile("wb")
                tls = True
            elif verb == "AUTH":
                print("AUTH tls=%s %s" % (tls, base64.b64decode(words[2]).decode().replace("\0", " ").strip()))
                self.reply("235 ok")
            elif verb == "DATA":
                self.reply("354 end with .")
                print("---------- MESSAGE FOLLOWS tls=%s ----------" % tls)
                while (line := self.rfile.readline()) not in (b".\r\n", b""):
                    print(line.decode("utf-8", "replace").rstrip("\r\n")[line.startswith(b".."):])  # dot-stuffing undone
                print("------------ END MESSAGE ------------")
                self.reply("250 ok")
            elif verb == "QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("250 ok")


socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Session).serve_forever()
