# Writes the storage VMs' management addresses into the hosts file; each argument is name:address. A line for a name
# given here is replaced. Log: C:\Windows\Temp\EvveVexWizardEtcHosts.txt
param([Parameter(ValueFromRemainingArguments = $true)][string[]]$Entries)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardEtcHosts.txt" -Append | Out-Null

$hostsFile = "$env:windir\System32\drivers\etc\hosts"
$names = $Entries | ForEach-Object { ($_ -split ':', 2)[0] }
$kept = Get-Content -Path $hostsFile | Where-Object {
    $fields = -split $_
    -not ($fields.Count -ge 2 -and -not $fields[0].StartsWith('#') -and $names -contains $fields[1])
}
$added = $Entries | ForEach-Object { $name, $address = $_ -split ':', 2; "$address`t$name" }
Set-Content -Path $hostsFile -Value (@($kept) + $added) -Encoding ASCII
