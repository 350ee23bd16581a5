#!/usr/bin/env bash
# Regenerates the Lorvafen protobuf classes from the .proto files beside this script.
# protoc and grpc_csharp_plugin come from the Grpc.Tools package, restored by name from NuGet through a
# throwaway project. protoc's output is split into one file per type (<Type>.cs) in the folder above.
# Kept as they are, never overwritten: the types that the folder's other files already declare (the enums,
# EntityEventsReflection, ScenarioFunctionsReflection, the message classes already present, the gRPC stubs
# *Service.cs and the hand-written services). Files carrying the header "source: proto/" are this script's
# output and are replaced on each run. The gRPC plugin's output (*Grpc.cs) is left in the scratch folder
# printed at the end, for comparison with the *Service.cs stubs.
# Usage: bash generate.sh
set -euo pipefail

GRPC_TOOLS_VERSION=2.85.0
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
root="$(dirname "$here")"        # import root: the folder above proto/; also where the classes go
scratch="$(mktemp -d)"

cat > "$scratch/tools.csproj" <<EOF
<Project Sdk="Microsoft.NET.Sdk">
  <PropertyGroup><TargetFramework>netstandard2.0</TargetFramework></PropertyGroup>
  <ItemGroup><PackageReference Include="Grpc.Tools" Version="$GRPC_TOOLS_VERSION" PrivateAssets="all" /></ItemGroup>
</Project>
EOF
dotnet restore "$scratch/tools.csproj" >/dev/null
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')"
tools="${packages%/}/grpc.tools/$GRPC_TOOLS_VERSION"
case "$(uname -s)-$(uname -m)" in
    Linux-x86_64)           bin="$tools/tools/linux_x64" ;;
    Linux-aarch64)          bin="$tools/tools/linux_arm64" ;;
    Darwin-*)               bin="$tools/tools/macosx_universal" ;;
    *) echo "no protoc in Grpc.Tools for $(uname -s)-$(uname -m)" >&2; exit 1 ;;
esac

out="$scratch/out"
mkdir -p "$out"
(cd "$root" && "$bin/protoc" -I. -I"$tools/build/native/include" \
    --csharp_out="$out" --grpc_out="$out" --plugin=protoc-gen-grpc="$bin/grpc_csharp_plugin" proto/*.proto)

# Remove this script's earlier output, then list the types the remaining files declare.
{ grep -l '^//     source: proto/' "$root"/*.cs || true; } | xargs -r rm -f
present="$(cat "$root"/*.cs | grep -oE '^ *public [a-z ]*(class|enum) [A-Za-z0-9_]+' | awk '{print $NF}' | sort -u)"

# Split each message file (not *Grpc.cs) into one file per top-level type.
for gen in "$out"/*.cs; do
    case "$gen" in *Grpc.cs) continue ;; esac
    awk -v dir="$out/split" '
        BEGIN { inhdr = 1; system("mkdir -p " dir) }
        inhdr { hdr = hdr $0 "\n"; if ($0 ~ /^namespace /) inhdr = 0; next }
        name == "" && /^  (\/\/\/|\[)/ { pend = pend $0 "\n"; next }
        name == "" && /^  public / {
            match($0, /(class|enum) [A-Za-z0-9_]+/); name = substr($0, RSTART, RLENGTH); sub(/^(class|enum) /, "", name)
            body = pend $0 "\n"; pend = ""; next
        }
        name != "" {
            body = body $0 "\n"
            if ($0 ~ /^  }$/) {
                printf "%s\n%s\n}\n\n#endregion Designer generated code\n", hdr, body > (dir "/" name ".cs")
                close(dir "/" name ".cs"); name = ""
            }
            next
        }
        { pend = "" }
    ' "$gen"
done

kept=0
for f in "$out"/split/*.cs; do
    type="$(basename "$f" .cs)"
    if grep -qx "$type" <<< "$present"; then
        echo "present, kept as is: $type"
    elif [ -e "$root/$type.cs" ]; then
        echo "$root/$type.cs exists and is not this script's output: not overwritten" >&2; exit 1
    else
        cp "$f" "$root/$type.cs"; kept=$((kept + 1))
    fi
done
echo "wrote $kept files ($root/<Type>.cs); protoc output, with the gRPC stubs, is in $out"
