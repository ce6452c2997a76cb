# Sets how Windows Update runs on a storage VM. manuallocked: updates only when started by hand, set by policy so that
# it cannot be changed in Settings; automatic: the policy is removed. Log: C:\Windows\Temp\EvveVexWizardWindowsUpdate.txt
param([ValidateSet('manuallocked', 'automatic')][string]$mode = 'manuallocked')
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\EvveVexWizardWindowsUpdate.txt" -Append | Out-Null

$policy = 'HKLM:\SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU'
if ($mode -eq 'manuallocked') {
    New-Item -Path $policy -Force | Out-Null
    Set-ItemProperty -Path $policy -Name NoAutoUpdate -Value 1 -Type DWord
} else {
    Remove-Item -Path $policy -Recurse -ErrorAction SilentlyContinue
}
