/*
 * Uses a default SMO Server to print parts of the URNs of the "Scratch" database and its tables,
 * then fetches one table again from a literal URN string.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using System.Collections;

namespace XPathExp1
{
    class Program
    {
        static void Main(string[] args)
        {
            Server srv = new Server();

            XPathExpression xpath = srv.Urn.XPathExpression;
            Database db = srv.Databases["Scratch"];
            Console.WriteLine(srv.Urn.XPathExpression[srv.Urn.XPathExpression.Length - 1]);

            xpath = srv.Databases[0].Urn.XPathExpression;
            Console.WriteLine(db.Urn.Value);
            Table t = db.Tables[0];

            xpath = t.Urn.XPathExpression;

            // URN blocks run Server, Database, Table, so index 2 is the table block, whose fixed
            // properties are its key filters such as Name and Schema.
            XPathExpressionBlock tableBlock = xpath[2];

            foreach (DictionaryEntry de in tableBlock.FixedProperties)
            {
                Console.WriteLine (de.Key + " " + de.Value);
            }

            
            string s = t.Urn.Value;
            // A table name containing '/' splits into extra pieces here.
            string[] regions = s.Split('/');

            foreach (string st in regions)
            {
                Console.WriteLine(st);
            }
                      
            
            foreach (Table ut in db.Tables)             
            {
                Console.WriteLine(ut.Urn.Value);
            }

            // The cast requires this URN to resolve to a Table.
            Table t2 = (Table) srv.GetSmoObject ("Server[@Name='dbserver.example']/Database[@Name='Scratch']/Table[@Name='test[00]/p' and @Schema='dbo']");
        }
    }
}
