# Stand-in for the servers the game reads from (its config server and the casinos' favicons):
# answers every GET, whatever its host, with the file of that name in stubs/web, or 404.
# Reached as a proxy: http_proxy=http://127.0.0.1:PORT. Usage: python3 stubs/web-server.py PORT
import http.server, os, sys

web = os.path.join(os.path.dirname(os.path.abspath(__file__)), "web")

class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return os.path.join(web, os.path.basename(path.split("?")[0]))

http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
