#!/bin/bash
# Builds and serves the site on loopback with a fresh database of its own, checks it with curl,
# stops what it started and prints "N passed, N failed".
cd "$(dirname "$0")"
dotnet build src -nologo -v q > /dev/null || exit 1
T=$(mktemp -d) U=http://127.0.0.1:8090 pass=0 fail=0
cp -r src "$T/site" && rm -f "$T/site/App_Data/PelleNex.db"
SITE=$T/site PORT=8090 ./run.sh > "$T/log" 2>&1 & P=$!
for i in $(seq 90); do curl -sfo /dev/null "$U/" && break; sleep 1; done

get() { page=$(curl -sL -b "$T/jar" -c "$T/jar" -w '%{url_effective}' "$U$@"); }
ok() { # ok NAME COMMAND...: a pass when the command succeeds
    if "${@:2}"; then pass=$((pass + 1)); else echo "FAIL $1"; fail=$((fail + 1)); fi
}
has() { for s; do grep -qF -- "$s" <<< "$page" || { echo "  no '$s'"; return 1; }; done; }
lacks() { ! grep -qF -- "$1" <<< "$page"; }

get /; ok home has '<h1>PelleNex</h1>' /Home/about /Home/blog /Home/projects /Home/videos /Home/contact /Home/login

get /Home/about; ok about has '<h1>About</h1>'
n=0
for p in /Home/blog /Home/projects; do
    get $p
    while IFS='|' read -r href title; do get "$href"; ok "$href" has "<h1>$title</h1>"; n=$((n + 1)); done \
        < <(grep -o 'href="[^"]*">[^<]*' <<< "$page" | sed 's/href="\(.*\)">/\1|/')
done
ok "6 articles and 10 projects linked" [ $n = 16 ]

get /Home/SaveContacter -d con_name=Ann -d e_mail=ann@x.org -d subject=Hi -d message=Hello
get /Home/SaveContacter -d con_name=Bob -d e_mail=bob@x.org -d subject=Re -d message=Thanks
ok contact has 'name="con_name"' 'name="e_mail"' 'name="subject"' 'name="message"' 'Ann (ann@x.org): Hi - Hello' 'Bob (bob@x.org): Re - Thanks'

sqlite3 "$T/site/App_Data/PelleNex.db" "INSERT INTO admin (admin_name, password) VALUES ('admin', 'secret')"
get /Admin/Login; ok "admin login form" has 'action="/Home/signin"' 'name="username"' 'name="password"'
get /Home/signin -d username=admin -d password=wrong; ok "wrong password" has '<h1>Login</h1>'
get /Home/signin -d username=admin -d password=secret
ok sign-in has '<h1>Admin: admin</h1>' /Admin/Add /Admin/VideoView /Admin/Feedback /Admin/ViewMembers /Admin/LogOut
ok "no password in URL" lacks secret
get /Admin/SaveVideo -d video_name=Zeta -d video_description=End -d video_link=z9
get /Admin/SaveVideo -d video_name=Alpha -d video_description=Start -d video_link=a1
get /Home/videos
ok "videos by name" grep -q 'Alpha</h2> *<p>Start</p> *<iframe src="https://www.youtube.com/embed/a1".*Zeta' <<< "$(tr -d '\n' <<< "$page")"
get /Admin/Add; ok "add form" has /Admin/LogOut 'action="/Admin/SaveVideo"' 'name="video_name"' 'name="video_description"' 'name="video_link"'
get /Admin/VideoView
ok "video list" has /Admin/LogOut 'Zeta: End, https://www.youtube.com/embed/z9' /Admin/Update/1 /Admin/Delete/1 'Alpha: Start, https://www.youtube.com/embed/a1'
get /Admin/Update/1; ok "update form" has /Admin/LogOut 'action="/Admin/EditOK/1"' 'value="Zeta"' 'value="End"' 'name="vid"'
get /Admin/EditOK/1 -d video_name=Omega -d video_description=New -d vid=https://www.youtube.com/embed/o1
ok update has 'Omega: New, https://www.youtube.com/embed/o1'
get /Admin/Delete/2; get /Admin/VideoView; ok "no delete by link" has Alpha:
t=$(sed -n 's/.*Token" type="hidden" value="\([^"]*\).*/\1/p' <<< "$page" | head -1)
get /Admin/Delete/2 -d __RequestVerificationToken=$t; ok "delete video" eval "has Omega: && lacks Alpha:"
get /Admin/Feedback; ok feedback has /Admin/LogOut 'Ann (ann@x.org): Hi - Hello' /Admin/Delete1/2
get /Admin/Delete1/1 -d __RequestVerificationToken=$t; ok "delete feedback" eval "has 'Bob (bob@x.org): Re' && lacks 'Ann ('"
get /Admin/ViewMembers; ok members has /Admin/LogOut '<h1>Members</h1>' 'Bob (bob@x.org)'
sqlite3 "$T/site/App_Data/PelleNex.db" "CREATE TRIGGER refuse BEFORE INSERT ON video BEGIN SELECT RAISE(ABORT, 'no'); END"
get /Admin/SaveVideo -d video_name=X -d video_link=x; ok "save error" has /Admin/LogOut '<h1>Error</h1>'
get /Admin/LogOut; ok log-out has '<h1>PelleNex</h1>'
get /Admin/Feedback; ok "signed out" has '<h1>Login</h1>'

kill $P; wait $P; rm -rf "$T"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
