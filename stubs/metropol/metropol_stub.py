#!/usr/bin/env python3
# Stand-in for the Metropol meal-card QR sale service that MetropolClient
# (src/metropol/metropol_requests.cs) posts to: QrSalePos starts a sale and gives its QR token,
# QrSalePosInquiry tells whether the sale is paid. Sales are kept by reference number and token.
# A sale stays unpaid until POST /pay pays its token (what the customer's phone app would do):
#   curl -d 'token=<QrToken>&amount=12.5' http://127.0.0.1:<port>/pay   (amount defaults to the sale's)
# An inquiry of an unpaid sale waits up to --hold seconds for the payment before it answers.
# Usage: python3 metropol_stub.py [--port N] [--hold SECONDS]; prints "listening 127.0.0.1:<port>".
import argparse, itertools, json, threading, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

sales = {}          # ReferanceNo -> sale
tokens = {}         # QrToken -> sale
paid = threading.Condition()
ids = itertools.count(1)


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1 keeps the connection open as a real service does; Mono's HttpClient reuses a
    # connection that an HTTP/1.0 answer has closed and then fails the next request.
    protocol_version = 'HTTP/1.1'

    def do_POST(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        name = url.path.rstrip('/').rsplit('/', 1)[-1]
        if name == 'QrSalePos':
            self.sale(json.loads(body))
        elif name == 'QrSalePosInquiry':
            self.inquiry(json.loads(body))
        elif name == 'pay':
            form = parse_qs(url.query)
            form.update(parse_qs(body))
            self.pay(form.get('token', [''])[0], form.get('amount'))
        else:
            self.answer(404, {'Success': False, 'ErrorMessage': 'Bilinmeyen adres'})

    def sale(self, req):
        detail, terminal = req['SaleDetail'], req['TerminalDetail']
        ref = detail['ReferanceNo']
        with paid:
            if ref in sales:
                return self.answer(400, {'Success': False, 'ErrorMessage': 'Referans numarası kullanılmış'})
            sale = {'ref': ref, 'token': uuid.uuid4().hex.upper(), 'id': next(ids),
                    'amount': detail['TransactionAmount'], 'paid': None,
                    'merchant': terminal['MerchantCode'], 'terminal': terminal['TerminalCode']}
            sales[ref] = tokens[sale['token']] = sale
        print('sale', ref, 'token', sale['token'], 'amount', sale['amount'], flush=True)
        self.answer(200, {'Success': True, 'QrToken': sale['token'], 'TransactionId': sale['id'], 'MerchantId': sale['merchant'],
                          'TerminalId': sale['terminal'], 'ConsumerId': req.get('ConsumerId'), 'TxId': str(sale['id'])})

    def inquiry(self, req):
        detail = req['SaleDetail']
        with paid:
            sale = sales.get(detail['ReferanceNo'])
            if sale is None or sale['token'] != req['QrCode'] or sale['id'] != detail['TransactionId']:
                return self.answer(200, {'Success': False, 'ErrorCode': 1, 'ErrorMessage': 'Satış bulunamadı'})
            paid.wait_for(lambda: sale['paid'] is not None, self.server.hold)
            res = {'Success': sale['paid'] is not None, 'QrToken': sale['token'], 'TransactionId': sale['id'],
                   'MerchantId': sale['merchant'], 'TerminalId': sale['terminal'], 'TxId': str(sale['id'])}
            if res['Success']:
                res.update(TransactionAmount=sale['paid'], CardNo='************' + sale['token'][-4:])
            else:
                res.update(DisplayMessage='Ödeme bekleniyor')
        self.answer(200, res)

    def pay(self, token, amount):
        with paid:
            sale = tokens.get(token)
            if sale is None:
                return self.answer(404, {'Success': False, 'ErrorMessage': 'QR kod bulunamadı'})
            if sale['paid'] is not None:
                return self.answer(409, {'Success': False, 'ErrorMessage': 'QR kod zaten ödenmiş'})
            sale['paid'] = float(amount[0]) if amount else sale['amount']
            paid.notify_all()
        print('paid', token, sale['paid'], flush=True)
        self.answer(200, {'Success': True, 'TransactionAmount': sale['paid']})

    def answer(self, status, obj):
        data = json.dumps(obj).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    ap = argparse.ArgumentParser()
    ap.add_argument('--port', type=int, default=0)
    ap.add_argument('--hold', type=float, default=4.0)
    args = ap.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.daemon_threads = True
    server.hold = args.hold
    print('listening 127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()
