using System.Runtime.InteropServices;

// TmyFileDataStore names its machine-wide mutex after this GUID.
[assembly: Guid("5d652b30-3c59-45b9-8611-9d228fae557f")]
