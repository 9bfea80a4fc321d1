#!/usr/bin/env python3
# Stand-in for the AI service (not an AI: no model runs here): a small HTTP server on 127.0.0.1 that
# answers the add-in's AI Formula and Table Generators from the prompt by simple rules.
# POST form fields: act ("formula" or "table") and prompt (URL-encoded). Answers JSON:
#   formula: {"status": "success", "formula": "=SUM(B2:B10)"} from a function word (sum, average,
#            count, max, min) and a range (B2:B10 or B2) named in the prompt;
#   table:   {"status": "success", "columns": [...], "rows": [[...], ...]} whose columns are the
#            comma-separated names in the prompt (after a colon if there is one, up to " with "),
#            3 rows, and a "Total" column summing each row where the prompt says "total";
#   otherwise {"status": "refused", "message": "..."}.
# Usage: python3 aiservice.py [port]  (port 8765 by default; 0 picks a free one). It prints its URL.
import json
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

FUNCTIONS = ["sum", "average", "count", "max", "min"]


def column_letter(n):
    letters = ""
    while n > 0:
        n, r = divmod(n - 1, 26)
        letters = chr(65 + r) + letters
    return letters


def formula(prompt):
    word = re.search(r"\b(" + "|".join(FUNCTIONS) + r")\b", prompt, re.I)
    cells = re.search(r"\b[A-Z]{1,3}[0-9]+(:[A-Z]{1,3}[0-9]+)?\b", prompt, re.I)
    if not word:
        return refused("Say which function you want: sum, average, count, max or min.")
    if not cells:
        return refused("Name the range, for example B2:B10.")
    return {"status": "success", "formula": "=%s(%s)" % (word.group(1).upper(), cells.group(0).upper())}


def table(prompt):
    names = re.split(r"\s+with\s+", prompt.split(":")[-1], flags=re.I)[0]
    columns = [c.strip() for c in names.split(",") if c.strip() and c.strip().lower() != "total"]
    if len(columns) < 2:
        return refused("Name the columns, separated by commas, for example: Item, Qty, Price.")
    total = re.search(r"\btotal\b", prompt, re.I)
    rows = []
    for i in range(1, 4):
        row = ["%s %d" % (columns[0], i)] + [str(i * (j + 1)) for j in range(1, len(columns))]
        if total:
            row.append("=SUM(B%d:%s%d)" % (i + 1, column_letter(len(columns)), i + 1))
        rows.append(row)
    if total:
        columns.append("Total")
    return {"status": "success", "columns": columns, "rows": rows}


def refused(message):
    return {"status": "refused", "message": message}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        fields = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        prompt = fields.get("prompt", "").strip()
        act = fields.get("act", "")
        if not prompt:
            answer = refused("The description is empty.")
        elif act == "formula":
            answer = formula(prompt)
        elif act == "table":
            answer = table(prompt)
        else:
            answer = refused("Unknown act: " + act)
        data = json.dumps(answer).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Handler)
    print("AiService listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
