# Stops Windows from turning off the storage VM's adapters given by MAC address to save power.
# Log: C:\Windows\Temp\EvveVexWizardNetAdapterPowerMgmt.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardNetAdapterPowerMgmt.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    Get-NetAdapterPowerManagement -Name $adapter.Name | Disable-NetAdapterPowerManagement -NoRestart
}
