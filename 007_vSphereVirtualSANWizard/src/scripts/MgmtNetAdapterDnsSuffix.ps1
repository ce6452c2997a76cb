# Gives the storage VM's management adapters the DNS suffix; -mac lists their MAC addresses (aa:bb:...) separated by
# spaces. Log: C:\Windows\Temp\EvveVexWizardMgmtNetAdapterDnsSuffix.txt
param([Parameter(Mandatory = $true)][string]$dnsSuffix, [string]$mac)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardMgmtNetAdapterDnsSuffix.txt" -Append | Out-Null

$macs = ($mac -split ' ' | Where-Object { $_ }) -replace ':', '-'
foreach ($adapter in Get-NetAdapter | Where-Object { $macs -contains $_.MacAddress }) {
    Set-DnsClient -InterfaceIndex $adapter.ifIndex -ConnectionSpecificSuffix $dnsSuffix -UseSuffixWhenRegistering $true
}
