# Runs the example once a job and greps what it prints, with a frame of slack in the times.
dotnet build -v q --nologo > /dev/null || exit 1
pass=0 fail=0
check () { if grep -Eq "$1" <<< "${2-$run}"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
# LevelStart on level 3: intro, a click beside the button, one on it, the start, the 50 s limit.
run=$(dotnet run --no-build -- 3 1 10,10 400,300)
check "^0.1 MD LSB"
check "^0.2 Loading LSB"
check "^2.[23] moveControl policecar:CharterScript LSB:BoxCollider pause:BoxCollider enemy:CharterScript1 .* target=policecar "
check "^3.[78] moveControl policeDog policecar LSB.*TimeController.* target=policeDog "
check "^53.[78] policeDog policecar failed .*timeScale=0"
run=$(dotnet run --no-build -- 7 1 400,300)
check "^143.[67] policeDog policecar failed .*timeScale=0"
# LevelStart2: the camera on the dog on level 4 alone, no time limit.
run=$(dotnet run --no-build -- 4 2 10,10 400,300)
check "^0.1 MD LSB"
check "^0.2 Loading LSB"
check "^2.[23] moveControl LSB:BoxCollider pause:BoxCollider .*TimeController.* target=policeDog " "$(tail -n 1 <<< "$run")"
run=$(dotnet run --no-build -- 5 2 400,300)
check "^2.[12] moveControl .*TimeController.* target= "
echo "$pass passed, $fail failed"
[ $fail = 0 ]
