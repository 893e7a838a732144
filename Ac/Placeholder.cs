namespace Ac { }
