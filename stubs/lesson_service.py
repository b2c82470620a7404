"""Stand-in for the lesson web service, its picture host and its video hosts, which can't be
reached here. A small working replacement, Python 3 standard library only.

    python3 stubs/lesson_service.py [port]      (default 8088, on 127.0.0.1)

The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:8088), so every request
arrives with its full address and is routed by path:
  .../titleApi.jsp?pageNum=&pages=  the catalogue, newest first: {"total": N, "data": [...]}
  .../textExamApi.jsp?voaid=        a lesson's exam text with "total"; every seventh lesson has
                                    none, and an unknown voaid gets 404
  ...{VoaId}.jpg / .png             a small blank PNG coloured from the VoaId
  .../voa/{VoaId}.mp4               bytes standing for that lesson's video
"""
import datetime
import json
import re
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

CATEGORIES = ["501", "502", "503", "504", "505", "506", "507", "508", "509", ""]
COUNT = 320
FIRST_ID = 10001


def build_catalogue():
    start = datetime.datetime(2026, 12, 1, 8, 0, 0)
    lessons = []
    for n in range(COUNT):
        voa_id = FIRST_ID + n
        created = start - datetime.timedelta(hours=7 * n)
        lessons.append({
            "VoaId": str(voa_id),
            "Title": "Lesson %d" % voa_id,
            "Title_cn": "第%d课" % voa_id,
            "DescCn": "第%d课的简介" % voa_id,
            "Category": CATEGORIES[n % len(CATEGORIES)],
            "CreatTime": created.strftime("%Y-%m-%d %H:%M:%S") + ".0",
            "ReadCount": str((voa_id * 37) % 1000),
            "HotFlg": str(n % 2),
            "Sound": "/voa/%d.mp3" % voa_id,
        })
    return lessons


CATALOGUE = build_catalogue()
BY_ID = {lesson["VoaId"]: lesson for lesson in CATALOGUE}


def has_text(voa_id):
    return int(voa_id) % 7 != 0


def exam_text(lesson):
    sentences = [{"ParaId": i + 1, "Sentence": "%s の文 %d" % (lesson["Title"], i + 1),
                  "Sentence_cn": "%s 第%d句" % (lesson["Title_cn"], i + 1)} for i in range(3)]
    return {"total": len(sentences), "data": sentences}


def png(width, height, rgb):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\x00" + bytes(rgb) * width for _ in range(height))
    header = struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b"")


def colour(voa_id):
    n = int(voa_id)
    return ((n * 53) % 200 + 40, (n * 97) % 200 + 40, (n * 151) % 200 + 40)


def video(voa_id):
    return ("video of lesson %s\n" % voa_id).encode("utf-8") * 64


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        parts = urlsplit(self.path)
        host = parts.hostname or self.headers.get("Host", "localhost").split(":")[0]
        query = {k: v[0] for k, v in parse_qs(parts.query).items()}
        name = parts.path.rsplit("/", 1)[-1]
        if name == "titleApi.jsp":
            self.send_list(host, query)
        elif name == "textExamApi.jsp":
            lesson = BY_ID.get(query.get("voaid", ""))
            if lesson is None:
                self.send(404, "text/plain", b"not found")
            elif has_text(lesson["VoaId"]):
                self.send_json(exam_text(lesson))
            else:
                self.send_json({"result": 0, "data": []})
        else:
            match = re.fullmatch(r"(\d+)\.(jpg|png|mp4)", name)
            if match is None or match.group(1) not in BY_ID:
                self.send(404, "text/plain", b"not found")
            elif match.group(2) == "mp4":
                self.send(200, "video/mp4", video(match.group(1)))
            else:
                self.send(200, "image/png", png(32, 24, colour(match.group(1))))

    def send_list(self, host, query):
        page_size = int(query.get("pageNum", "20"))
        page = max(int(query.get("pages", "1")), 1)
        # Picture links name the request's own domain under .com in place of .cn.
        pic_host = host[:-3] + ".com" if host.endswith(".cn") else host
        data = []
        for lesson in CATALOGUE[(page - 1) * page_size:page * page_size]:
            item = dict(lesson)
            item["Pic"] = "http://%s/pic/%s.jpg" % (pic_host, lesson["VoaId"])
            data.append(item)
        self.send_json({"total": len(CATALOGUE), "data": data})

    def send_json(self, body):
        self.send(200, "application/json; charset=utf-8", json.dumps(body, ensure_ascii=False).encode("utf-8"))

    def send(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8088
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("lesson service stand-in on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()
