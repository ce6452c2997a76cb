# Configures one adapter of a storage VM, found by its MAC address: names it after its network, then sets DHCP or the
# static address, mask, gateway and DNS servers (-SkipIpSet keeps the address the answer file gave the deployment
# network). The wizard passes an empty argument for a switch it leaves off. Log: C:\Windows\Temp\evvevexwizardnetwork.txt
param(
    [Parameter(Mandatory = $true)][string]$AdapterMac,
    [string]$Ip,
    [string]$Mask,
    [string]$DefaultGateway,
    [string]$DNS,
    [string]$Name,
    [switch]$UseDhcp,
    [switch]$SkipIpSet,
    [Parameter(ValueFromRemainingArguments = $true)]$Unused)
$ErrorActionPreference = 'Stop'
Start-Transcript -Path "$env:windir\Temp\evvevexwizardnetwork.txt" -Append | Out-Null

$adapter = Get-NetAdapter | Where-Object MacAddress -eq $AdapterMac
if ($Name -and $adapter.Name -ne $Name) {
    Rename-NetAdapter -Name $adapter.Name -NewName $Name
}
$index = $adapter.ifIndex

if ($UseDhcp) {
    Set-NetIPInterface -InterfaceIndex $index -AddressFamily IPv4 -Dhcp Enabled
    Set-DnsClientServerAddress -InterfaceIndex $index -ResetServerAddresses
} elseif (-not $SkipIpSet) {
    Remove-NetIPAddress -InterfaceIndex $index -AddressFamily IPv4 -Confirm:$false -ErrorAction SilentlyContinue
    Remove-NetRoute -InterfaceIndex $index -DestinationPrefix 0.0.0.0/0 -Confirm:$false -ErrorAction SilentlyContinue
    Set-NetIPInterface -InterfaceIndex $index -AddressFamily IPv4 -Dhcp Disabled
    # The prefix length is the count of 1 bits in the mask.
    $prefix = ((([Net.IPAddress]$Mask).GetAddressBytes() | ForEach-Object { [Convert]::ToString($_, 2) }) -join '' -replace '0', '').Length
    $address = @{ InterfaceIndex = $index; IPAddress = $Ip; PrefixLength = $prefix }
    if ($DefaultGateway) {
        $address.DefaultGateway = $DefaultGateway
    }
    New-NetIPAddress @address | Out-Null
    if ($DNS) {
        Set-DnsClientServerAddress -InterfaceIndex $index -ServerAddresses ($DNS -split ',')
    }
}
