-- The site's tables, named as EF names them from the model.
CREATE TABLE IF NOT EXISTS "Admins" (email text PRIMARY KEY, password text, name text);
CREATE TABLE IF NOT EXISTS "ContactUs" ("Id" serial PRIMARY KEY, name text, email text, message text, status text);
CREATE TABLE IF NOT EXISTS "OrderPlans" ("planId" serial PRIMARY KEY, "planName" text, "customerName" text, address text,
    "CNIC" text, phone text, "paymentStatus" text, "orderStatus" text, price int, email text);
CREATE TABLE IF NOT EXISTS "OrderProducts" ("productId" serial PRIMARY KEY, "productName" text, "customerName" text,
    address text, "CNIC" text, phone text, price int, quantity int, amount int, "paymentStatus" text, "orderStatus" text, email text);
