#!/usr/bin/python3
"""Stand-in for the federation's results server, for running and testing the program here.

It is not the federation's server: a small working replacement that listens on 127.0.0.1 only.
- SFTP on port 22444 (SSH done by Debian's python3-paramiko), accepting only the login and password
  that frmSendResults uses; the login folder is ROOT (default: ./data beside this file), holding
  httpdocs/web/imports/resultats, ../protocoles and ../pv.
- HTTP on port 8088: "/" answers (the program's connection check) and
  import/treatment/<file>?username=<id> reads the uploaded results XML and answers OK when it is a
  competition document holding its results, KO otherwise. Every call is logged on stdout.

Start: /usr/bin/python3 stubs/results-server/server.py [ROOT]
"""
import os
import socket
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlparse

import paramiko

HOST = "127.0.0.1"
SFTP_PORT = 22444
HTTP_PORT = 8088
LOGIN = "competitions.example"
PASSWORD = "SFTP_PASSWORD_PLACEHOLDER"
ROOT = os.path.abspath(sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(__file__), "data"))
IMPORTS = os.path.join(ROOT, "httpdocs", "web", "imports")


def log(message):
    print(message, flush=True)


class Server(paramiko.ServerInterface):
    def check_auth_password(self, username, password):
        ok = username == LOGIN and password == PASSWORD
        log("sftp login %s: %s" % (username, "accepted" if ok else "refused"))
        return paramiko.AUTH_SUCCESSFUL if ok else paramiko.AUTH_FAILED

    def get_allowed_auths(self, username):
        return "password"

    def check_channel_request(self, kind, chanid):
        return paramiko.OPEN_SUCCEEDED if kind == "session" else paramiko.OPEN_FAILED_ADMINISTRATIVELY_PROHIBITED


class Handle(paramiko.SFTPHandle):
    def stat(self):
        return paramiko.SFTPAttributes.from_stat(os.fstat(self.readfile.fileno()))


class Files(paramiko.SFTPServerInterface):
    """The SFTP file operations, on the folder ROOT, which is also "/" for the client."""

    def _local(self, path):
        local = os.path.realpath(os.path.join(ROOT, self.canonicalize(path).lstrip("/")))
        if local != ROOT and not local.startswith(ROOT + os.sep):
            raise PermissionError(path)
        return local

    def _errors(action):
        def wrapped(self, *args):
            try:
                return action(self, *args)
            except OSError as error:
                return paramiko.SFTPServer.convert_errno(error.errno or 13)
        return wrapped

    def canonicalize(self, path):
        return os.path.normpath("/" + path).replace("//", "/")

    @_errors
    def list_folder(self, path):
        local = self._local(path)
        return [paramiko.SFTPAttributes.from_stat(os.lstat(os.path.join(local, name)), name) for name in os.listdir(local)]

    @_errors
    def stat(self, path):
        return paramiko.SFTPAttributes.from_stat(os.stat(self._local(path)))

    lstat = stat

    @_errors
    def open(self, path, flags, attr):
        local = self._local(path)
        fd = os.open(local, flags | getattr(os, "O_BINARY", 0), 0o644)
        mode = "wb" if flags & os.O_WRONLY else "r+b" if flags & os.O_RDWR else "rb"
        if flags & os.O_APPEND:
            mode = mode.replace("w", "a")
        handle = Handle(flags)
        handle.filename = local
        handle.readfile = handle.writefile = os.fdopen(fd, mode)
        log("sftp open %s" % path)
        return handle

    @_errors
    def remove(self, path):
        os.remove(self._local(path))
        return paramiko.SFTP_OK

    @_errors
    def rename(self, oldpath, newpath):
        os.rename(self._local(oldpath), self._local(newpath))
        log("sftp rename %s -> %s" % (oldpath, newpath))
        return paramiko.SFTP_OK

    posix_rename = rename

    @_errors
    def mkdir(self, path, attr):
        os.mkdir(self._local(path))
        return paramiko.SFTP_OK

    @_errors
    def rmdir(self, path):
        os.rmdir(self._local(path))
        return paramiko.SFTP_OK

    def chattr(self, path, attr):
        return paramiko.SFTP_OK


def serve_sftp(host_key):
    listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind((HOST, SFTP_PORT))
    listener.listen(5)
    while True:
        client, _ = listener.accept()
        threading.Thread(target=serve_client, args=(client, host_key), daemon=True).start()


def serve_client(client, host_key):
    transport = paramiko.Transport(client)
    transport.add_server_key(host_key)
    transport.set_subsystem_handler("sftp", paramiko.SFTPServer, Files)
    try:
        transport.start_server(server=Server())
        while transport.is_active():
            transport.join(1)
    except Exception as error:
        log("sftp session ended: %s" % error)


def treatment(name):
    """OK when the uploaded file is a competition document holding its results."""
    path = os.path.join(IMPORTS, "resultats", os.path.basename(name))
    try:
        root = ET.parse(path).getroot()
    except (OSError, ET.ParseError):
        return "KO"
    results = root.find("resultats")
    return "OK" if root.tag == "competition" and results is not None and len(results) > 0 else "KO"


class Web(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        prefix = "/import/treatment/"
        answer = treatment(unquote(url.path[len(prefix):])) if url.path.startswith(prefix) else "OK"
        body = answer.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)
        log("http %s -> %s" % (self.path, answer))

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    for folder in ("resultats", "protocoles", "pv"):
        os.makedirs(os.path.join(IMPORTS, folder), exist_ok=True)
    threading.Thread(target=serve_sftp, args=(paramiko.RSAKey.generate(2048),), daemon=True).start()
    log("results server stand-in: sftp %s:%d, http %s:%d, files in %s" % (HOST, SFTP_PORT, HOST, HTTP_PORT, ROOT))
    ThreadingHTTPServer((HOST, HTTP_PORT), Web).serve_forever()
