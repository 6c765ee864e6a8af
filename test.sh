python3 stubs/google.py & trap "kill $!" EXIT
sleep 1
got=$(printf 'me\npw\n' | GOOGLE_URL=http://localhost:8080 dotnet run src/Program.cs | grep '^  - ')
[ "$got" = "$(head -5 stubs/blog.example | sed 's/^/  - /')" ] && echo '1 passed, 0 failed'
