# Prepares the storage server on a new storage VM; the wizard runs it from the installer CD and reboots the VM after it.
# It trusts the two publisher certificates on the CD, creates (or resets) the RalnezoAdmin administrator the wizard
# then connects to the storage service with, and starts that service. Log: C:\Windows\Temp\evvevexwizardinstall.txt
param([Parameter(Mandatory = $true)][string]$RalnezoAdminPassword)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\evvevexwizardinstall.txt" -Append | Out-Null

foreach ($certificate in 'CertificateSHA1.cer', 'CertificateSHA2.cer') {
    Import-Certificate -FilePath (Join-Path $PSScriptRoot $certificate) -CertStoreLocation Cert:\LocalMachine\TrustedPublisher | Out-Null
}

$password = ConvertTo-SecureString $RalnezoAdminPassword -AsPlainText -Force
if (Get-LocalUser -Name RalnezoAdmin -ErrorAction SilentlyContinue) {
    Set-LocalUser -Name RalnezoAdmin -Password $password -PasswordNeverExpires $true
} else {
    New-LocalUser -Name RalnezoAdmin -Password $password -PasswordNeverExpires | Out-Null
}
# The Administrators group by its SID, whose name depends on the guest's language.
if (-not (Get-LocalGroupMember -SID S-1-5-32-544 -Member RalnezoAdmin -ErrorAction SilentlyContinue)) {
    Add-LocalGroupMember -SID S-1-5-32-544 -Member RalnezoAdmin
}

Set-Service -Name dcsx -StartupType Automatic
Start-Service -Name dcsx
