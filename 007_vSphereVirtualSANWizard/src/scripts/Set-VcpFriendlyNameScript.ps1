# Sets the name under which this server's vCenter plug-in shows in vCenter (the wizard gives the server's name), in the
# plug-in's registry key. The log goes to LogPath, whose dir.txt lists the files there for the wizard to copy back.
param([Parameter(Mandatory = $true)][string]$FriendlyName, [Parameter(Mandatory = $true)][string]$LogPath)
$ErrorActionPreference = 'Stop'
New-Item -ItemType Directory -Path $LogPath -Force | Out-Null
Start-Transcript -Path (Join-Path $LogPath 'Set-VcpFriendlyName.txt') | Out-Null
try {
    $key = 'HKLM:\SOFTWARE\EvveVex\vCenterPlugin'
    New-Item -Path $key -Force | Out-Null
    Set-ItemProperty -Path $key -Name FriendlyName -Value $FriendlyName
} finally {
    Stop-Transcript | Out-Null
    Get-ChildItem -Path $LogPath -File -Name | Set-Content -Path (Join-Path $LogPath 'dir.txt')
}
