# Installs the vCenter plug-in's REST support from the installer CD, quietly. The logs go to LogPath, whose dir.txt
# lists them for the wizard to copy back.
param([Parameter(Mandatory = $true)][string]$Installer, [Parameter(Mandatory = $true)][string]$LogPath)
$ErrorActionPreference = 'Stop'
New-Item -ItemType Directory -Path $LogPath -Force | Out-Null
Start-Transcript -Path (Join-Path $LogPath 'VpluginInstall.txt') | Out-Null
try {
    $arguments = '/quiet', '/norestart', "/log `"$(Join-Path $LogPath 'VpluginSetup.log')`""
    $process = Start-Process -FilePath (Join-Path $PSScriptRoot $Installer) -ArgumentList $arguments -Wait -PassThru
    if ($process.ExitCode -ne 0 -and $process.ExitCode -ne 3010) {
        throw "$Installer exited with $($process.ExitCode)"
    }
} finally {
    Stop-Transcript | Out-Null
    Get-ChildItem -Path $LogPath -File -Name | Set-Content -Path (Join-Path $LogPath 'dir.txt')
}
