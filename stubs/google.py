# Stand-in for Google's sign-in and Reader; feeds are read from stubs/<host>.
import json, os
from wsgiref.simple_server import make_server

token = os.urandom(8).hex()

def app(env, start):
    if env['PATH_INFO'] == '/accounts/ClientLogin':
        start('200 OK', [])
        return [('Auth=' + token).encode()]
    if env.get('HTTP_AUTHORIZATION') != 'GoogleLogin auth=' + token:
        raise PermissionError('not signed in')
    items = [dict(zip(['author', 'title'], line.strip().split(': ', 1))) for line in open('stubs/' + env['PATH_INFO'].split('/')[9])]
    start('200 OK', [])
    return [json.dumps({'items': items[:int(env['QUERY_STRING'][2:])]}).encode()]

make_server('localhost', 8080, app).serve_forever()
