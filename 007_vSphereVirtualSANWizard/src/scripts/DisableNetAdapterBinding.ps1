# Unbinds the Microsoft network client, file and printer sharing and IPv6 from the storage VM's adapters given by MAC
# address (its mirror and iSCSI networks). Log: C:\Windows\Temp\EvveVexWizardNetAdapterBinding.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardNetAdapterBinding.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    Disable-NetAdapterBinding -Name $adapter.Name -ComponentID ms_msclient, ms_server, ms_tcpip6
}
