#!/usr/bin/env python3
"""Stand-in for the three search sites that Base_Net reads (src/Base_Net.cs); not the real sites.

A small web server for www.baidu.com, www.sogou.com and www.google.com.cn. It answers the
program's connection probe (GET / on www.baidu.com) and the three query addresses that
GetNetCount builds, decoding each query as the program encodes it, with a result page that holds
the count in the form that site's parser reads. The count is how often the queried name occurs
in corpus.txt beside this file. The site is told by the request's host: the Host header, or the
absolute address of a request sent through a proxy.

    python3 server.py [port]      (port 80 by default; 0 takes a free one, printed when ready)
"""
import locale
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'corpus.txt'), encoding='utf-8') as f:
    CORPUS = f.read()

# host: (query path, query key, query encoding, page encoding, result line)
# The program encodes the Baidu and Sogou queries as GB2312 (GBK decodes that and more) and the
# Google one as UTF-8. It decodes the Sogou page with Encoding.Default, which follows the locale's
# charset, as this server's page encoding does.
SITES = {
    'www.baidu.com': ('/s', 'wd', 'gbk', 'utf-8',
                      '<div class="nums">百度一下，找到相关网页约{n:,}篇，用时0.01秒</div>'),
    'www.sogou.com': ('/web', 'query', 'gbk', locale.getpreferredencoding(False),
                      '<p class="num-tips"><span>找到约{n:,}条结果</span></p>'),
    'www.google.com.cn': ('/search', 'q', 'utf-8', 'utf-8',
                          '<div id="resultStats">约有<b>{n:,}</b>项符合<b>{q}</b>的查询结果，以下是第<b>1</b>-<b>10</b>项。</div>'),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get('Host', '').split(':')[0]).lower()
        if host not in SITES or url.path not in ('/', SITES[host][0]):
            self.send_error(404)
            return
        path, key, query_encoding, encoding, line = SITES[host]
        body = ''
        if url.path == path:
            name = parse_qs(url.query, encoding=query_encoding).get(key, [''])[0].strip()
            body = line.format(n=CORPUS.count(name) if name else 0, q=name)
        page = ('<html><head><meta charset="%s"><title>%s</title></head><body>%s</body></html>'
                % (encoding, host, body)).encode(encoding)
        self.send_response(200)
        self.send_header('Content-Type', 'text/html; charset=' + encoding)
        self.send_header('Content-Length', str(len(page)))
        self.end_headers()
        self.wfile.write(page)


server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 80), Handler)
print('search-site stand-in listening on port', server.server_address[1], flush=True)
server.serve_forever()
