# Installs the storage provider (VASA) package from the installer CD, set up with its service account's password and
# port, the vCenter to register with (empty: none) and the sync address of an existing node (empty: none). The logs go
# to LogPath, whose dir.txt lists them for the wizard to copy back.
param(
    [Parameter(Mandatory = $true)][string]$Installer,
    [string]$Password,
    [string]$Port,
    [string]$VCenterAddress,
    [string]$VCenterUsername,
    [string]$VCenterPassword,
    [Parameter(Mandatory = $true)][string]$LogPath,
    [string]$ExistingNode)
$ErrorActionPreference = 'Stop'
New-Item -ItemType Directory -Path $LogPath -Force | Out-Null
Start-Transcript -Path (Join-Path $LogPath 'VvolInstall.txt') | Out-Null
try {
    $arguments = '/quiet', "/log `"$(Join-Path $LogPath 'VasaProviderSetup.log')`"", "PASSWORD=`"$Password`"", "PORT=$Port",
        "VCENTER=`"$VCenterAddress`"", "VCENTERUSER=`"$VCenterUsername`"", "VCENTERPASSWORD=`"$VCenterPassword`"", "SYNCNODE=`"$ExistingNode`""
    $process = Start-Process -FilePath (Join-Path $PSScriptRoot $Installer) -ArgumentList $arguments -Wait -PassThru
    if ($process.ExitCode -ne 0 -and $process.ExitCode -ne 3010) {
        throw "$Installer exited with $($process.ExitCode)"
    }
} finally {
    Stop-Transcript | Out-Null
    Get-ChildItem -Path $LogPath -File -Name | Set-Content -Path (Join-Path $LogPath 'dir.txt')
}
