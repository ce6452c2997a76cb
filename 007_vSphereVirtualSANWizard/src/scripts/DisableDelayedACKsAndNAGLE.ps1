# Makes TCP on the storage VM's adapters given by MAC address acknowledge every segment at once and send without
# Nagle's delay. Log: C:\Windows\Temp\EvveVexWizardDelayedACKsAndNAGLE.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardDelayedACKsAndNAGLE.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    $interface = "HKLM:\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\$($adapter.InterfaceGuid)"
    Set-ItemProperty -Path $interface -Name TcpAckFrequency -Value 1 -Type DWord
    Set-ItemProperty -Path $interface -Name TcpDelAckTicks -Value 0 -Type DWord
    Set-ItemProperty -Path $interface -Name TCPNoDelay -Value 1 -Type DWord
}
