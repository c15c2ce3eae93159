#!/usr/bin/env python3
"""替身：考试服务器 /Interface/Examination.ashx（真服务器拿不到）。

python3 stubs/examserver.py [端口]   在 127.0.0.1 上监听，默认端口 8089（config.ini 的 ServerIP）。
请求是表单 POST，应答是 JSON。Action：Login、Logout、Config、ViewScore、HandIn，都照客户端的用法计算，
数据是下面的柜员表和一场考试，题目取 src/ 下随程序发布的题库。
Action=NewExam（Start、End 为相对现在的分钟数，BsDb 为 0 达标 / 1 比赛）另开一场考试，
清空登录和成绩；启动时的考试从一分钟前开始，六十分钟后结束，BsDb 为 0。
"""
import json, os, sys, threading
from datetime import datetime, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

SRC = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src")
TELLERS = {"100001": "张三", "100002": "李四", "100003": "王五", "200001": "赵主管"}
SUBJECTS = "汉字,表式"
FMT = "%Y-%m-%d %H:%M:%S"

lock = threading.Lock()
exam = {}
logged_in = set()
scores = {}  # (EmpID, Type) -> 本场考试交过的成绩


def new_exam(start=-1, end=60, bsdb="0"):
    now = datetime.now()
    exam.update(ExID=str(int(exam.get("ExID", "0")) + 1), Start=now + timedelta(minutes=float(start)),
                End=now + timedelta(minutes=float(end)), BsDb=bsdb)
    logged_in.clear()
    scores.clear()
    return {"ExID": exam["ExID"]}


def read(*path):
    with open(os.path.join(SRC, *path), encoding="utf-8") as f:
        return f.read()


def login(f):
    emp, now = f.get("EmpID", ""), datetime.now()
    ok = emp in TELLERS and (f.get("Authority") != "True" or f.get("SupervisorEmpID") in TELLERS)
    status = "0" if now < exam["Start"] else "2" if emp in logged_in else "1"
    handed = any(e == emp for e, _ in scores)
    if ok and status == "1" and now <= exam["End"] and not handed:
        logged_in.add(emp)
    return {"Login": str(ok), "HandIn": str(handed), "StartTime": exam["Start"].strftime(FMT),
            "EndTime": exam["End"].strftime(FMT), "Status": status, "CurrentServerTime": now.strftime(FMT),
            "ExID": exam["ExID"], "Subjects": SUBJECTS, "EmpName": TELLERS.get(emp, "")}


def logout(f):
    logged_in.discard(f.get("EmpID"))
    return {"Logout": "True"}


def config(f):
    bank = "BiaoshiKu" if exam["BsDb"] == "0" else "BiaoshiKuBiSai"
    return {"HanziFile": read("HanziKu", "柜面服务.dat"), "BiaoshiFile": read(bank, "2.dat"),
            "BsDb": exam["BsDb"], "Hanzi": exam["BsDb"], "Biaoshi": "达标" if exam["BsDb"] == "0" else "比赛"}


def best(emp, kind):
    got = scores.get((emp, kind))
    return max(got, key=float) if got else ""


def view_score(f):
    emp = f.get("EmpID")
    if f.get("ExID") != exam["ExID"]:
        return {"HanziScore": "", "BiaoshiScore": ""}
    return {"HanziScore": best(emp, "Hanzi"), "BiaoshiScore": best(emp, "Biaoshi")}


def hand_in(f):
    ok = f.get("EmpID") in logged_in and f.get("ExID") == exam["ExID"] and f.get("Type") in ("Hanzi", "Biaoshi")
    if ok:
        float(f.get("Score"))
        scores.setdefault((f["EmpID"], f["Type"]), []).append(f["Score"])
    return {"HandIn": str(ok)}


ACTIONS = {"Login": login, "Logout": logout, "Config": config, "ViewScore": view_score, "HandIn": hand_in,
           "NewExam": lambda f: new_exam(f.get("Start", -1), f.get("End", 60), f.get("BsDb", "0"))}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlparse(self.path)
        action = ACTIONS.get(parse_qs(url.query).get("Action", [""])[0])
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        if url.path != "/Interface/Examination.ashx" or action is None:
            self.send_error(404)
            return
        try:
            with lock:
                answer = json.dumps(action(form)).encode("utf-8")
        except (ValueError, TypeError):
            self.send_error(400)
            return
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


if __name__ == "__main__":
    new_exam()
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), Handler).serve_forever()
