#!/usr/bin/env python3
# Stand-in for an NTRIP caster (NTRIP v1), the internet server between the NTRIP server screen
# (Nsever: "SOURCE <password> <mount>") and the RTK screen's NTRIP client (Realmonitor:
# "GET /<mount>" with Basic authorisation). It listens on 127.0.0.1 only and relays each mount's
# source bytes to that mount's clients; it prints each connection, mount, byte count and every
# line a client sends (its GGA).
#
#   python3 stubs/caster.py --source-password PASS [--port 2101] [USER:PASSWORD ...]
#
# Port 0 takes a free port; the first line printed names the port actually listened on.
import argparse
import base64
import socket
import threading
import time

HEADER_LIMIT = 8192

lock = threading.Lock()
clients = {}   # mount -> list of client sockets
sources = {}   # mount -> source socket
counts = {}    # mount -> [bytes from the source, bytes relayed]


def log(text):
    print(text, flush=True)


def read_header(conn):
    """Reads up to the blank line; returns (header lines, bytes that came after it)."""
    data = b""
    while b"\r\n\r\n" not in data and b"\n\n" not in data:
        chunk = conn.recv(4096)
        if not chunk:
            break
        data += chunk
        if len(data) > HEADER_LIMIT:
            break
    for end in (b"\r\n\r\n", b"\n\n"):
        if end in data:
            head, rest = data.split(end, 1)
            break
    else:
        head, rest = data, b""
    lines = head.decode("latin-1").replace("\r\n", "\n").split("\n")
    return lines, rest


def serve_source(conn, name, password, mount, rest, args):
    if password != args.source_password:
        log("%s: SOURCE %s refused (bad password)" % (name, mount))
        conn.sendall(b"ERROR - Bad Password\r\n")
        return
    with lock:
        if mount in sources:
            taken = True
        else:
            taken = False
            sources[mount] = conn
            counts.setdefault(mount, [0, 0])
    if taken:
        log("%s: SOURCE %s refused (mount point taken)" % (name, mount))
        conn.sendall(b"ERROR - Mount Point Taken\r\n")
        return
    conn.sendall(b"ICY 200 OK\r\n\r\n")
    log("%s: source of mount %s accepted" % (name, mount))
    try:
        data = rest
        while True:
            if data:
                relay(mount, data)
            data = conn.recv(4096)
            if not data:
                break
    except OSError:
        pass
    finally:
        with lock:
            del sources[mount]
            total = counts[mount][0]
        log("%s: source of mount %s closed after %d bytes" % (name, mount, total))


def relay(mount, data):
    with lock:
        counts[mount][0] += len(data)
        targets = list(clients.get(mount, []))
    for client in targets:
        try:
            client.sendall(data)
            with lock:
                counts[mount][1] += len(data)
        except OSError:
            with lock:
                if client in clients.get(mount, []):
                    clients[mount].remove(client)


def serve_client(conn, name, mount, headers, rest, args):
    user = None
    for line in headers[1:]:
        key, _, value = line.partition(":")
        if key.strip().lower() == "authorization" and value.strip().lower().startswith("basic "):
            try:
                user = base64.b64decode(value.strip()[6:]).decode("latin-1")
            except ValueError:
                user = None
    if user is None or user not in args.users:
        log("%s: GET /%s refused (%s)" % (name, mount, "no user" if user is None else "bad user or password"))
        conn.sendall(b"HTTP/1.1 401 Unauthorized\r\n"
                     b"WWW-Authenticate: Basic realm=\"/" + mount.encode("latin-1") + b"\"\r\n"
                     b"Connection: close\r\n\r\n")
        return
    who = user.split(":", 1)[0]
    conn.settimeout(10)
    conn.sendall(b"ICY 200 OK\r\n\r\n")
    with lock:
        clients.setdefault(mount, []).append(conn)
        counts.setdefault(mount, [0, 0])
    log("%s: client %s of mount %s accepted" % (name, who, mount))
    pending = rest
    try:
        while True:
            while b"\n" in pending:
                line, pending = pending.split(b"\n", 1)
                line = line.strip()
                if line:
                    log("%s: from client %s of mount %s: %s" % (name, who, mount, line.decode("latin-1")))
            try:
                data = conn.recv(4096)
            except socket.timeout:
                continue
            if not data:
                break
            pending += data
    except OSError:
        pass
    finally:
        with lock:
            if conn in clients.get(mount, []):
                clients[mount].remove(conn)
        log("%s: client %s of mount %s closed" % (name, who, mount))


def serve(conn, addr, args):
    name = "%s:%d" % addr
    log("%s: connected" % name)
    try:
        conn.settimeout(10)
        headers, rest = read_header(conn)
        conn.settimeout(None)
        words = headers[0].split() if headers else []
        if len(words) >= 3 and words[0] == "SOURCE":
            serve_source(conn, name, words[1], words[2].lstrip("/"), rest, args)
        elif len(words) >= 2 and words[0] == "GET":
            serve_client(conn, name, words[1].lstrip("/"), headers, rest, args)
        else:
            log("%s: bad request %r" % (name, headers[0] if headers else ""))
            conn.sendall(b"HTTP/1.1 400 Bad Request\r\n\r\n")
    except OSError as e:
        log("%s: %s" % (name, e))
    finally:
        conn.close()
        log("%s: disconnected" % name)


def report():
    """Every second, prints the byte counts of each mount whose counts changed."""
    shown = {}
    while True:
        time.sleep(1)
        with lock:
            now = {m: (c[0], c[1], len(clients.get(m, []))) for m, c in counts.items()}
        for mount, (received, relayed, n) in sorted(now.items()):
            if shown.get(mount) != (received, relayed, n):
                log("mount %s: %d bytes from its source, %d bytes relayed, %d clients" % (mount, received, relayed, n))
                shown[mount] = (received, relayed, n)


def main():
    parser = argparse.ArgumentParser(description="NTRIP v1 caster stand-in on 127.0.0.1")
    parser.add_argument("--port", type=int, default=2101, help="port to listen on (default 2101, 0 = any free port)")
    parser.add_argument("--source-password", required=True, help="the password SOURCE requests must give")
    parser.add_argument("users", nargs="*", help="USER:PASSWORD of each client allowed to GET a mount")
    args = parser.parse_args()
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", args.port))
    server.listen(16)
    log("caster listening on 127.0.0.1:%d" % server.getsockname()[1])
    threading.Thread(target=report, daemon=True).start()
    try:
        while True:
            conn, addr = server.accept()
            threading.Thread(target=serve, args=(conn, addr, args), daemon=True).start()
    except KeyboardInterrupt:
        pass
    finally:
        server.close()


if __name__ == "__main__":
    main()
