-- The table that the example program writes (ExampleItem in Program.cs).
CREATE TABLE IF NOT EXISTS example_item (
    id INT NOT NULL PRIMARY KEY,
    name VARCHAR(255),
    price INT
);
