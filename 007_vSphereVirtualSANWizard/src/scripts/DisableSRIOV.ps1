# Turns off SR-IOV on those of the storage VM's adapters given by MAC address that have it.
# Log: C:\Windows\Temp\EvveVexWizardDisableSRIOV.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$AdapterMacs)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardDisableSRIOV.txt" -Append | Out-Null

foreach ($adapter in Get-NetAdapter | Where-Object { $AdapterMacs -contains $_.MacAddress }) {
    Get-NetAdapterSriov -Name $adapter.Name -ErrorAction SilentlyContinue | Disable-NetAdapterSriov -NoRestart
}
