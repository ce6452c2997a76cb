# Registers a storage server as a storage array with the storage provider (VASA) on it, as the wizard's own
# registration does: an HTTPS POST of its StorageRecord to /dcsvasa/config/arrays. The provider's certificate is its own.
param([Parameter(Mandatory = $true)][string]$Endpoint, [int]$Port = 8443)
$ErrorActionPreference = 'Stop'
[Net.ServicePointManager]::ServerCertificateValidationCallback = { $true }
[Net.ServicePointManager]::SecurityProtocol = [Net.SecurityProtocolType]::Tls12

$record = "<StorageRecord xmlns=`"http://evvevex/vasa/2.0`"><Priority>5</Priority><Endpoints>$Endpoint</Endpoints></StorageRecord>"
Invoke-RestMethod -Method Post -Uri "https://${Endpoint}:$Port/dcsvasa/config/arrays" -Body $record -ContentType 'application/xml' | Out-Null
