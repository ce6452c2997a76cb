# Turns off NetBIOS over TCP/IP, and with it WINS, on the storage VM's adapters given by MAC address.
# Log: C:\Windows\Temp\EvveVexWizardWINsPortSettings.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardWINsPortSettings.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    Get-CimInstance Win32_NetworkAdapterConfiguration -Filter "InterfaceIndex = $($adapter.ifIndex)" |
        Invoke-CimMethod -MethodName SetTcpipNetbios -Arguments @{ TcpipNetbiosOptions = [uint32]2 } | Out-Null
}
