"""Stand-in for the mail server (smtp.gmail.com, port 587) that frmCodigo sends through:
an SMTP server on loopback with STARTTLS and AUTH that saves each message it receives
as an .eml file in FOLDER/correo. Started by servidores.sh, which makes FOLDER/cert.pem
and FOLDER/key.pem. Usage: smtp_servidor.py FOLDER PORT"""
import asyncio
import os
import ssl
import sys
import time

from aiosmtpd.smtp import SMTP, AuthResult

carpeta, puerto = sys.argv[1], int(sys.argv[2])


class GuardarCorreo:
    async def handle_DATA(self, server, session, envelope):
        nombre = os.path.join(carpeta, "correo", "%d.eml" % time.time_ns())
        with open(nombre, "wb") as archivo:
            archivo.write(envelope.original_content)
        return "250 Message accepted"


def autenticar(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=bool(auth_data.login and auth_data.password))


contexto = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
contexto.minimum_version = ssl.TLSVersion.TLSv1
contexto.set_ciphers("DEFAULT:@SECLEVEL=0")
contexto.load_cert_chain(os.path.join(carpeta, "cert.pem"), os.path.join(carpeta, "key.pem"))

loop = asyncio.new_event_loop()
loop.run_until_complete(loop.create_server(
    lambda: SMTP(GuardarCorreo(), hostname="localhost", tls_context=contexto,
                 authenticator=autenticar, auth_required=True),
    "127.0.0.1", puerto))
loop.run_forever()
