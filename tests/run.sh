#!/usr/bin/env bash
# Builds RegWriter, runs it under mono as a user would and reads what each run left.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q -clp:ErrorsOnly || exit 1
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir "$work/temp"
passed=0 failed=0

regwriter() { # TEMP folder, then the arguments
    HOME="$work" TEMP="$1" MONO_IOMAP=all mono bin/Debug/net48/RegWriter.exe "${@:2}"
}
temp_file() { cat "$work"/temp/*.txt; }
registry_name() {
    sed -n 's/.*type="string">\(.*\)<\/value>/\1/p' "$(find "$work/.mono/registry" -name values.xml)"
}
check() { # what, expected, actual
    if [ "$2" = "$3" ]; then passed=$((passed + 1))
    else failed=$((failed + 1)); echo "FAIL $1: expected '$2', got '$3'"; fi
}

url="http://example.org/search?q=regwriter"
regwriter "$work/temp" "$url" second
check "temp file" "$url" "$(temp_file)"
check "registry value" "$url" "$(registry_name)"

regwriter "$work/temp" ""
check "empty argument, temp file" xx "$(temp_file)"
check "empty argument, registry value" xx "$(registry_name)"

regwriter "$work/missing" after-error
check "registry value when the file write fails" after-error "$(registry_name)"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
