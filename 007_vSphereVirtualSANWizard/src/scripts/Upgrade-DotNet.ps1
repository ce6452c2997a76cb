# Installs the .NET Framework from the given installer on the installer CD, quietly and without a restart; exit code
# 3010 (a restart is needed) counts as success.
param([Parameter(Mandatory = $true)][string]$Installer)
$process = Start-Process -FilePath (Join-Path $PSScriptRoot $Installer) -ArgumentList '/q', '/norestart' -Wait -PassThru
if ($process.ExitCode -ne 0 -and $process.ExitCode -ne 3010) {
    exit $process.ExitCode
}
