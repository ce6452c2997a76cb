# Keeps the storage VM's adapters given by MAC address (its mirror and iSCSI networks) from registering their
# addresses in DNS. Log: C:\Windows\Temp\EvveVexWizardDNSPortSettings.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardDNSPortSettings.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    Set-DnsClient -InterfaceIndex $adapter.ifIndex -RegisterThisConnectionsAddress $false
}
