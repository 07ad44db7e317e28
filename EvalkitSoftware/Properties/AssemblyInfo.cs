using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EvalkitTests")]
