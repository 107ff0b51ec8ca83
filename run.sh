#!/usr/bin/env bash
# Construye, prueba y arranca los dos programas con los sustitutos de stubs/ (ver README.md).
#   ./run.sh build | test | servidor | costeo | sdkcon <id pedimento> <id documento> <archivo config> <yyyyMMdd>
set -e
cd "$(dirname "$0")"
RAIZ=$PWD
INICIADOS=""
C1=$RAIZ/001_CosteoDePedimentos/bin/Release/net48
C2=$RAIZ/002_SDKCon/bin/Release/net48
export MONO_IOMAP=all MONO_REGISTRY_PATH=$RAIZ/stubs/registro

construir() {
  dotnet build CosteoDePedimentos.slnx -c Release -v q -nologo
  bash stubs/SDK/build.sh "$C1"
  bash stubs/SDK/build.sh "$C2"
  cp stubs/movPed/bin/Release/net48/movPed.exe "$C1/"
  # Archivo de configuración de SDKCon, junto al programa, apuntando al sustituto de SQL Server.
  leer() { sed -n "s/^$1=//p" stubs/SqlServer/servidor.ini; }
  printf 'inst_MSSQL="127.0.0.1,%s";\nuser_MSSQL="%s";\npass_MSSQL="%s";\nbd_CESA="CESA";\nuser_com="SUPERVISOR";\npass_com="x";\nuser_con="SUPERVISOR";\npass_con="x";\n' \
    "$(leer puerto)" "$(leer usuario)" "$(leer contrasena)" > "$C2/SDKCon.ini"
}

# Arranca el sustituto de SQL Server si no escucha ya; sus bases se crean en run/datos desde los scripts.
servidor() {
  local puerto; puerto=$(sed -n 's/^puerto=//p' stubs/SqlServer/servidor.ini)
  (echo > /dev/tcp/127.0.0.1/$puerto) 2>/dev/null && return
  mkdir -p run
  dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll stubs/SqlServer/servidor.ini > run/servidor.log 2>&1 &
  INICIADOS="$INICIADOS $!"
  for i in $(seq 100); do grep -q listo run/servidor.log && return; sleep 0.2; done
  cat run/servidor.log; exit 1
}

pantalla() {
  [ -n "$DISPLAY" ] && return
  Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
  INICIADOS="$INICIADOS $!"
  export DISPLAY=:99; sleep 1
}

case "$1" in
  build) construir ;;
  test) trap 'kill $INICIADOS 2>/dev/null || true' EXIT
        construir; servidor; pantalla
        LD_LIBRARY_PATH=$C2 dotnet test tests/Tests.csproj -c Release --no-build "${@:2}" ;;
  servidor) servidor ;;
  costeo) servidor; pantalla; cd "$C1"; mono CosteoDePedimentos.exe ;;
  sdkcon) shift; servidor; pantalla; cd "$C2"; mono SDKCon.exe "$@" ;;
  *) sed -n 2,3p "$0"; exit 2 ;;
esac
